// Stand-in for the UnityScript runtime's Array, which the game's scripts use as a growing list.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();
		public void Add(object item) { items.Add(item); }
		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } }
	}
}
