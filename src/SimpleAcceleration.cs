/*
 * Moves a UI element by the device accelerometer each frame and keeps its anchored position within
 * offset of where it started.
 */
using UnityEngine;
using UnityEngine.UI;
using UI.Controller;
using UI;

public class SimpleAcceleration : MonoBehaviour {
    public float speed = 30;

    RectTransform rectTF;
    Vector2 maxAnchoredPos = Vector2.zero;
    Vector2 minAnchoredPos = Vector2.zero;
    float offset = 15;
    // Use this for initialization
    void Start () {
        rectTF = this.transform.GetComponent<RectTransform>();

        // Bounds are fixed once at Start: a start of (100, 50) allows x from 85 to 115 and y from
        // 35 to 65.
        maxAnchoredPos.x = rectTF.anchoredPosition.x + offset;
        maxAnchoredPos.y = rectTF.anchoredPosition.y + offset;
        minAnchoredPos.x = rectTF.anchoredPosition.x - offset;
        minAnchoredPos.y = rectTF.anchoredPosition.y - offset;
    }
	
	// Update is called once per frame
	void Update () {
		Vector2 vt = Vector2.zero;
		vt.x = Input.acceleration.x;
		vt.y = Input.acceleration.y;
		
		//amount of movement being added in the x and y
		Vector2 tmp = vt * speed * Time.deltaTime;

        // Translate works in the object's local axes; the clamps below then act on
        // anchoredPosition, one axis at a time.
        this.transform.Translate(tmp);

        if (rectTF.anchoredPosition.y > maxAnchoredPos.y)
        {
            rectTF.anchoredPosition = new Vector2(rectTF.anchoredPosition.x, maxAnchoredPos.y);

        }
        else if (rectTF.anchoredPosition.y < minAnchoredPos.y)
        {
            rectTF.anchoredPosition = new Vector2(rectTF.anchoredPosition.x, minAnchoredPos.y);
        }

        if (rectTF.anchoredPosition.x > maxAnchoredPos.x)
        {
            rectTF.anchoredPosition = new Vector2(maxAnchoredPos.x, rectTF.anchoredPosition.y);
        }
        else if (rectTF.anchoredPosition.x < minAnchoredPos.x)
        {
            rectTF.anchoredPosition = new Vector2(minAnchoredPos.x, rectTF.anchoredPosition.y);
        }


    }
}
