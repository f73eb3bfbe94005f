/*
 * Holds an index and string parameters on a GameObject; Get reuses or adds the single component,
 * and GetParam gives an empty string for an out-of-range index.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class RenderItem : MonoBehaviour {
	public int Index;
	public string[] Params;

	public static RenderItem Get(GameObject go){
		RenderItem item = go.GetComponent<RenderItem>();
		return item != null ? item : go.AddComponent<RenderItem>();
	}

	public string GetParam(int index){
		if (index < 0 || index >= Params.Length)
			return "";
		return Params [index];
	}
}
