/*
 * Same driver as BezierMove, but the curve is a cubic PathBezier with two control points.
 * ResetData sets the curve and timing and leaves the move stopped. StartMove records the starting
 * position and begins. Each Update counts down the delay, samples the curve at curTime / costTime,
 * places the object in world or local space, and can face it along its motion. OnComplete fires
 * once when the duration is used up. DrawLine and DrawPoint draw debug lines that stay in the
 * Scene view for 50 seconds.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class BezierMoveTwo : MonoBehaviour
{
    public delegate void MoveOverCallback(GameObject obj, int iParam, string sParam);
    /// <summary>
    /// Invoked once at the end of the move with this GameObject, iParam and sParam.
    /// </summary>
    public MoveOverCallback OnComplete;

    public bool isWord;
    public bool isRotate;
    /// <summary>
    /// Added to the atan2 heading in local mode, as a fixed angular offset for the object's
    /// artwork.
    /// </summary>
    public float defaultAngle = 90.0f;

    PathBezier path_bezier;
    bool bStart;

    float costTime;     //花费时间
    float dealyTime;    //延时时间
    float curTime;      //当前累计时间

    int iParam;         //参数
    string sParam;
    public void ResetData(Vector3 startPos, Vector3 v1, Vector3 v2, Vector3 endPos, float costtime, float delay)
    {
        if(path_bezier==null)
        {
            path_bezier = new PathBezier(startPos, v1, v2, endPos);
        }
        else
        {
            // Reuses the existing PathBezier instead of allocating a new one on every reset.
            path_bezier.Reset(startPos, v1, v2, endPos);
        }
        costTime = costtime;
        dealyTime = delay;
        curTime = 0;
        // bStart is cleared, so a reset during a move stops it until StartMove is called.
        bStart = false;
    }
    public void SetComplete(int iparam = 0, string sparam = "")
    {
        iParam = iparam;
        sParam = sparam;
    }

    public void StartMove()
    {
        if (isWord)
        {
            // prePos is the reference for the first frame's direction, so it must match the space
            // that Update writes to.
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
        // curTime and the remaining delay are kept, so StartMove continues from where the move
        // stopped.
        bStart = false;
    }
    Vector3 prePos;
    Vector3 tmpDir;
    void Update()
    {
        if (bStart)
        {
            // Time spent paused does not count, because this runs only while bStart is set.
            dealyTime -= Time.deltaTime;
            if (dealyTime <= 0)
            {
                curTime += Time.deltaTime;
                Vector3 post = Vector3.zero;
                // A costTime of 0 would divide by zero here, so callers pass a positive duration.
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

                    // A step shorter than 0.001 keeps the previous rotation and avoids facing
                    // along a near-zero vector.
                    if (isRotate && Vector3.Distance(post, prePos) >= 0.001f)
                    {
                        this.transform.localRotation = Quaternion.LookRotation(post - prePos);
                        tmpDir = (post - prePos).normalized;

                        // Heading in degrees from the xy direction plus defaultAngle. For example,
                        // direction (-1, 0) gives 180 + 90 = 270.
                        tmpDir.z = Mathf.Atan2(tmpDir.y, tmpDir.x) * Mathf.Rad2Deg + defaultAngle;
                        tmpDir.x = 0;
                        tmpDir.y = 0;
                        this.transform.localEulerAngles = tmpDir;
                    }
                }
                // The next frame measures its direction from this point.
                prePos = post;

                // OnComplete runs after bStart is cleared, so it can call ResetData and StartMove
                // to chain another move.
                if (curTime >= costTime)
                {
                    bStart = false;
                    if (OnComplete != null)
                        OnComplete(this.gameObject, iParam, sParam);
                }
            }
        }
    }

    void DrawLine(Vector3[] points)
    {
        // Connects each point to the one after it as a polyline. An array with fewer than two
        // points draws nothing.
        for (int i = 1; i < points.Length; i++)
        {
            Debug.DrawLine(points[i - 1], points[i], Color.white, 50);
        }
    }

    void DrawPoint(Vector3 point)
    {
        float shortRadis = 0.05f;

        Vector3 startPoint = point;
        Vector3 endPoint = point;

        // Starts a diamond of radius 0.05: left vertex to bottom, then right, then top, then back
        // to the left.
        startPoint.x        -= shortRadis;
        endPoint.y          -= shortRadis;
        Debug.DrawLine(startPoint, endPoint, Color.white, 50);

        startPoint          = endPoint;
        endPoint            = point;
        endPoint.x          += shortRadis;
        Debug.DrawLine(startPoint, endPoint, Color.white, 50);

        startPoint          = endPoint;
        endPoint            = point;
        endPoint.y          += shortRadis;
        Debug.DrawLine(startPoint, endPoint, Color.white, 50);

        startPoint          = endPoint;
        endPoint            = point;
        endPoint.x          -= shortRadis;
        Debug.DrawLine(startPoint, endPoint, Color.white, 50);
    }
}
