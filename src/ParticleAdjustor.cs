/*
 * One frame after Start, scales this object uniformly to the x scale of the nearest parent
 * luaMonoBehaviour divided by _fDefaultScale; without such a parent the scale stays.
 */
using System.Collections;
using UnityEngine;

public class ParticleAdjustor : MonoBehaviour{
	public float _fDefaultScale = 0.000902109f;
	IEnumerator SetGoScale(){
		yield return new WaitForEndOfFrame ();

		var comp = gameObject.GetComponentInParent<sluaAux.luaMonoBehaviour> ();
		if (comp != null) {
			var scale = comp.transform.localScale;
			transform.localScale = Vector3.one * scale.x / _fDefaultScale;
		}
	}

	void Start () {
		StartCoroutine (SetGoScale ());
	}
}
