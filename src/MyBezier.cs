using UnityEngine;

/// <summary>
/// Quadratic Bezier curve through a start point, one control point and an end point.
/// </summary>
public class MyBezier
{
    Vector3 p0;
    Vector3 p1;
    Vector3 p2;

    public MyBezier(Vector3 startPos, Vector3 controlPos, Vector3 endPos)
    {
        Reset(startPos, controlPos, endPos);
    }

    public void Reset(Vector3 startPos, Vector3 controlPos, Vector3 endPos)
    {
        p0 = startPos;
        p1 = controlPos;
        p2 = endPos;
    }

    public void GetPointAtTime(float t, out Vector3 point)
    {
        float u = 1 - t;
        point = u * u * p0 + 2 * u * t * p1 + t * t * p2;
    }
}

/// <summary>
/// Cubic Bezier curve through a start point, two control points and an end point.
/// </summary>
public class PathBezier
{
    Vector3 p0;
    Vector3 p1;
    Vector3 p2;
    Vector3 p3;

    public PathBezier(Vector3 startPos, Vector3 control1, Vector3 control2, Vector3 endPos)
    {
        Reset(startPos, control1, control2, endPos);
    }

    public void Reset(Vector3 startPos, Vector3 control1, Vector3 control2, Vector3 endPos)
    {
        p0 = startPos;
        p1 = control1;
        p2 = control2;
        p3 = endPos;
    }

    public void GetPointAtTime(float t, out Vector3 point)
    {
        float u = 1 - t;
        point = u * u * u * p0 + 3 * u * u * t * p1 + 3 * u * t * t * p2 + t * t * t * p3;
    }
}
