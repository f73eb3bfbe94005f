/*
 * Moves its GameObject along a MyBezier curve built from a start point, one control point and an
 * end point. The move runs over costTime seconds after an optional delay, then calls OnComplete
 * with the values stored by SetComplete. ResetData has to run before StartMove, because Update
 * reads path_bezier. ResetData rebuilds or reuses the curve and zeroes progress without starting.
 * isWord picks world or local space, and isRotate makes the object face its direction of travel.
 * PauseMove only clears the flag, so a later StartMove resumes from the current curTime.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class BezierMove : MonoBehaviour
{

    public delegate void MoveOverCallback(GameObject obj, int iParam, string sParam);

    /// <summary>
    /// Called once, on the frame curTime reaches costTime, with this GameObject and the parameters
    /// from SetComplete.
    /// </summary>
    public MoveOverCallback OnComplete;
    public bool isWord;
    public bool isRotate;
    /// <summary>
    /// Added to the in-plane heading in local mode. For example, motion along +x gives atan2 = 0,
    /// so the z rotation is 90.
    /// </summary>
    public float defaultAngle = 90.0f;      //默认起始角度

    MyBezier path_bezier;
    bool bStart;        //标记开始

    float costTime;     //花费时间
    float dealyTime;    //延时时间
    float curTime;      //当前累计时间

    int iParam;         //参数
    string sParam;

    public void ResetData(Vector3 startPos, Vector3 v1, Vector3 endPos, float costtime, float delay)
    {
        if (path_bezier == null)
        {
            path_bezier = new MyBezier(startPos, v1, endPos);
        }
        else
        {
            path_bezier.Reset(startPos, v1, endPos);
        }
        costTime = costtime;
        dealyTime = delay;
        curTime = 0;
        // Progress is zeroed here, but nothing moves until StartMove is called.
        bStart = false;
    }
    public void SetComplete(int iparam=0, string sparam="")
    {
        iParam = iparam;
        sParam = sparam;
    }

    public void StartMove()
    {
        if (isWord)
        {
            // Recording the current position lets the first frame's heading be measured from where
            // the object actually is.
            prePos = this.transform.position;
        }
        else
        {
            prePos = this.transform.localPosition;
        }
        bStart = true;
    }
    public void PauseMove()
    {
        bStart = false;
    }

    Vector3 prePos;
    Vector3 tmpDir;
    void Update()
    {
        if (bStart)
        {
            // The delay counts down only while started, so pausing also pauses the delay.
            dealyTime -= Time.deltaTime;
            if(dealyTime<=0)
            {
                curTime += Time.deltaTime;
                Vector3 post = Vector3.zero;
                // t is curTime / costTime. It can slightly exceed 1 on the final frame, e.g.
                // costTime 2 and curTime 2.016 give 1.008.
                path_bezier.GetPointAtTime(curTime / costTime, out post);
                if (isWord)
                {
                    // It turns toward the new point before moving onto it.
                    if (isRotate)
                        this.transform.LookAt(post);

                    this.transform.position = post;
                }
                else
                {
                    this.transform.localPosition = post;

                    // The 0.001 threshold skips rotation on near-zero steps, where the direction
                    // would be undefined.
                    if (isRotate && Vector3.Distance(post, prePos) >= 0.001f)
                    {
                        this.transform.localRotation = Quaternion.LookRotation(post - prePos);
                        tmpDir = (post - prePos).normalized;

                        // Keeps only a z rotation taken from the xy direction. For example, moving
                        // along +y gives 90 + 90 = 180 degrees.
                        tmpDir.z = Mathf.Atan2(tmpDir.y, tmpDir.x) * Mathf.Rad2Deg + defaultAngle;
                        tmpDir.x = 0;
                        tmpDir.y = 0;
                        this.transform.localEulerAngles = tmpDir;
                    }
                }
                prePos = post;
                // Checked after the position is applied, so the last point is set before
                // OnComplete fires.
                if (curTime >=costTime)
                {
                    bStart = false;
                    if (OnComplete != null)
                        OnComplete(this.gameObject, iParam, sParam);
                }
            }
        }
    }
}
