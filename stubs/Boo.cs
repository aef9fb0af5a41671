// Stand-in for the Boo and UnityScript runtime calls that compiled UnityScript code makes.
using System;
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// The value if it already is of that type, else a conversion.
		public static object Coerce(object value, Type type) { return type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type); }
		public static string op_Addition(string left, object right) { return left + right; }
	}
}

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();
		public void Add(object item) { items.Add(item); }
		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } set { items[index] = value; } }
	}
}
