// Stand-in for the Orthello 2D kit's sprites and sounds: plain components with no drawing and no sound.
using UnityEngine;

public class OTSprite : MonoBehaviour
{
	public float alpha = 1;
	public Vector2 scale = new Vector2(1, 1);
}

public class OTTextSprite : MonoBehaviour
{
	public string text = "";
}

// A sound is only named; the last one asked for is kept.
public class OTSound
{
	public static OTSound last;
	public string name;
	public float volume = 1;
	public OTSound(string name) { this.name = name; last = this; }
	public OTSound Volume(float volume) { this.volume = volume; return this; }
}
