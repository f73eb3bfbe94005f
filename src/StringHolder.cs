using UnityEngine;

// Our scriptable object
public class StringHolder : ScriptableObject
{
	/// <summary>
	/// These fields are serialized, so renaming them drops values already saved in assets.
	/// </summary>
	public string strTitle;
	public string[] content;
}
