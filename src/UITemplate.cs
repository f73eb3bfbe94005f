/*
 * Empty marker component; only one can be attached per GameObject.
 */
using UnityEngine;
using UnityEngine.UI;


[DisallowMultipleComponent]
public class UITemplate : MonoBehaviour {
	
}
