/*
 * Eases a UI element toward a position derived from the device accelerometer every LateUpdate,
 * then clamps its anchored position to within offset of its start.
 */
using UnityEngine;
public class SimpleGyro : MonoBehaviour
{
    public float maxOffsetX = -17;
    public float maxOffsetY = -15;
    public float offset = 15;

    public float posFactor = 2f;
    public float lerpFactor = 20f;

    private Vector3 m_MobileOrientation;
    private Vector3 originalPositon;
    RectTransform rectTF;
    Vector2 maxAnchoredPos = Vector2.zero;
    Vector2 minAnchoredPos = Vector2.zero;

    void Start()
    {
        rectTF = this.transform.GetComponent<RectTransform>();

        // Bounds are fixed at Start around the starting anchored position.
        maxAnchoredPos.x = rectTF.anchoredPosition.x + offset;
        maxAnchoredPos.y = rectTF.anchoredPosition.y + offset;
        minAnchoredPos.x = rectTF.anchoredPosition.x - offset;
        minAnchoredPos.y = rectTF.anchoredPosition.y - offset;

        this.originalPositon = transform.position;
    }

    void LateUpdate()
    {
        m_MobileOrientation = Vector3.zero;
        m_MobileOrientation.x = Input.acceleration.x;
        m_MobileOrientation.y = Input.acceleration.y;
        m_MobileOrientation.z = Input.acceleration.z;

        // Held upright, an acceleration near (0, -1, 0) gives y = (1 - 0.5) * -15 = -7.5, and
        // posFactor 2 makes the target y -15. Because maxOffsetX is negative, a positive x reading
        // moves the target right.
        Vector3 temPosition = new Vector3(
            m_MobileOrientation.x * -1 * maxOffsetX, 
            (m_MobileOrientation.y * -1 - 0.5f) * maxOffsetY, 
            m_MobileOrientation.z);
        // Each frame closes deltaTime * lerpFactor of the gap, which is 40% at 0.02 seconds; Lerp
        // clamps this at 1, so slower frames jump straight to the target.
        transform.localPosition = Vector3.Lerp(transform.localPosition, temPosition * posFactor, Time.deltaTime * lerpFactor);
        
        // The clamp runs after the move, so the target may lie outside the bounds while the
        // element stops at them.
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
