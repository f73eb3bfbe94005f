// The moving components, each run through the stand-in's frames.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives each moving component frame by frame and compares transforms within a small tolerance, as
/// curve points and Euler angles come out of float arithmetic.
/// </summary>
public class MotionTests
{
    /// <summary>
    /// Passes when actual lies in the closed range expected ± tolerance, 0.01 unless given.
    /// </summary>
    static void Near(float expected, float actual, float tolerance = 0.01f)
    {
        Assert.InRange(actual, expected - tolerance, expected + tolerance);
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        // Compares by distance below 0.01 and puts both vectors in the failure message.
        Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + " but was " + actual);
    }

    [Fact]
    public void BezierMoveFollowsTheCurveFacesTheMotionAndCompletesOnce()
    {
        GameObject go = new GameObject("mover");
        BezierMove move = go.AddComponent<BezierMove>();
        var done = new List<(GameObject, int, string)>();
        move.OnComplete = (obj, i, s) => done.Add((obj, i, s));
        move.isRotate = true;
        // Without isWord the local position moves; at t 0.5 the quadratic weights 1/4, 1/2, 1/4
        // give 1/2·(0,10) + 1/4·(10,0) = (2.5, 5).
        move.ResetData(Vector3.zero, new Vector3(0, 10, 0), new Vector3(10, 0, 0), 1f, 0.1f);
        move.SetComplete(7, "s");
        move.StartMove();

        Host.Frames(2, 0.25f);
        Near(new Vector3(2.5f, 5f, 0), go.transform.localPosition);
        // From the point at t 0.25, (0.625, 3.75), the step's direction is 33.69 degrees, plus 90.
        Near(123.69f, go.transform.localEulerAngles.z);

        // Five frames, 1.25 s, pass the duration of 1; the mover stays on the end point and the
        // list holds a single completion, not one per frame.
        Host.Frames(3, 0.25f);
        Near(new Vector3(10, 0, 0), go.transform.localPosition);
        Assert.Equal(new[] { (go, 7, "s") }, done);

        // A new ResetData and StartMove reuse the finished component; on this straight curve t
        // 0.25 gives 3/8·(2,0,0) + 1/16·(4,0,0) = (1,0,0), and after PauseMove three frames leave
        // it there.
        move.ResetData(Vector3.zero, new Vector3(2, 0, 0), new Vector3(4, 0, 0), 1f, 0f);
        move.StartMove();
        Host.Frames(1, 0.25f);
        move.PauseMove();
        Host.Frames(3, 0.25f);
        Near(new Vector3(1, 0, 0), go.transform.localPosition);
        Object.Destroy(go);
    }

    [Fact]
    public void BezierMoveInWorldSpaceSetsPosition()
    {
        GameObject parent = new GameObject("parent");
        // The parent is offset so that world and local positions differ.
        parent.transform.position = new Vector3(100, 0, 0);
        GameObject go = new GameObject("mover");
        go.transform.SetParent(parent.transform, false);
        BezierMove move = go.AddComponent<BezierMove>();
        move.isWord = true;
        move.isRotate = true;
        // With start and control both at the origin and a duration of 0.5, the first frame reaches
        // a quarter of the end, (2.5,0,0), and the second reaches the end.
        move.ResetData(Vector3.zero, Vector3.zero, new Vector3(10, 0, 0), 0.5f, 0f);
        move.StartMove();
        Host.Frames(3, 0.25f);
        // In world mode the world position lands on (10,0,0); the local one is that minus the
        // parent's 100.
        Near(new Vector3(10, 0, 0), go.transform.position);
        Near(new Vector3(-90, 0, 0), go.transform.localPosition);
        // The last step, from 2.5 to 10, points along x.
        Near(Vector3.right, go.transform.rotation * Vector3.forward);
        Object.Destroy(parent);
    }

    [Fact]
    public void BezierMoveTwoFollowsTheCubicCurve()
    {
        GameObject go = new GameObject("mover");
        BezierMoveTwo move = go.AddComponent<BezierMoveTwo>();
        int done = 0;
        move.OnComplete = (obj, i, s) => done++;
        move.ResetData(Vector3.zero, new Vector3(0, 10, 0), new Vector3(10, 10, 0), new Vector3(10, 0, 0), 1f, 0f);
        move.StartMove();
        Host.Frames(2, 0.25f);
        Near(new Vector3(5, 7.5f, 0), go.transform.localPosition);
        // Six frames, 1.5 s, pass the duration: the end point is reached and OnComplete has run
        // once.
        Host.Frames(4, 0.25f);
        Near(new Vector3(10, 0, 0), go.transform.localPosition);
        Assert.Equal(1, done);
        Object.Destroy(go);
    }

    [Fact]
    public void RotationMonoSpinsRampsPausesAndScales()
    {
        // Skipping a frame when the count is even makes every run start on the same parity.
        if (Time.frameCount % 2 == 0)
            Host.Frames(1);
        // An odd frame count turns anticlockwise, as the speeds are given.
        GameObject go = new GameObject("spinner");
        RotationMono rot = go.AddComponent<RotationMono>();
        // Ten degrees in one frame of 0.1 s is a default speed of 100 per second.
        Host.Frames(1, 0.1f);
        Near(10f, go.transform.localEulerAngles.z);

        // With change speed 50 and a target of 0, the next frame turns 5 degrees, a speed of 50,
        // and the two frames after it turn nothing.
        rot.SetChangeSpeed(50);
        rot.SetSpeed(0);
        Host.Frames(1, 0.1f);
        Near(15f, go.transform.localEulerAngles.z);
        Host.Frames(2, 0.1f);
        Near(15f, go.transform.localEulerAngles.z);

        rot.SetCurSpeed(100);
        rot.SetSpeed(100);
        rot.SetSpeedRate(2);
        rot.SetSleepTime(20, 1, 1);
        // Speed 100 at rate 2 turns 100 × 2 × 0.1 = 20 degrees a frame, 40 over two frames, from
        // 15 to 55.
        Host.Frames(2, 0.1f);
        Near(55f, go.transform.localEulerAngles.z);
        // 20 degrees counted (before the rate): a pause of 1 s, halved by the rate.
        Host.Frames(5, 0.1f);
        Near(55f, go.transform.localEulerAngles.z);
        // The 0.5 s pause covers the five still frames; the sixth turns 20 again, to 75.
        Host.Frames(1, 0.1f);
        Near(75f, go.transform.localEulerAngles.z);

        // ChangeDir turns the target speed round, so the speed ramps back through zero. The angle
        // turned either way counts toward the next pause.
        rot.ChangeDir();
        // Three frames after ChangeDir the angle is back at 75, a net turn of zero over the ramp,
        // and the next three frames add nothing.
        Host.Frames(3, 0.1f);
        Near(75f, go.transform.localEulerAngles.z);
        Host.Frames(3, 0.1f);
        Near(75f, go.transform.localEulerAngles.z);
        // A threshold of 1000 keeps the next pause away; speed −100 with direction −1 turns −20,
        // to 55, and then direction 1 with speed 100 turns +20, back to 75.
        rot.SetSleepTime(1000, 1, 1);
        rot.SetCurSpeed(-100);
        rot.SetDir(-1);
        Host.Frames(1, 0.1f);
        Near(55f, go.transform.localEulerAngles.z);
        rot.SetDir(1);
        rot.SetCurSpeed(100);
        Host.Frames(1, 0.1f);
        Near(75f, go.transform.localEulerAngles.z);
        Object.Destroy(go);
    }

    [Fact]
    public void PlaneHeadCirclesGrowFadeAndLoop()
    {
        GameObject go = new GameObject("circles");
        // The object stays inactive until both circles are assigned, so the component does not
        // start without them.
        go.SetActive(false);
        PlaneHeadCircleMono mono = go.AddComponent<PlaneHeadCircleMono>();
        mono.circle_1 = new GameObject("c1", typeof(SpriteRenderer)).transform;
        mono.circle_2 = new GameObject("c2", typeof(SpriteRenderer)).transform;
        go.SetActive(true);
        SpriteRenderer s1 = mono.circle_1.GetComponent<SpriteRenderer>();

        // Circle 1 grows from 0.37 by 0.63 every 0.35 s, so one frame of 0.0625 s gives 0.37 +
        // 0.1125 = 0.4825, while circle 2 is still held at 1.
        Host.Frames(1, 0.0625f);
        Near(0.4825f, mono.circle_1.localScale.x);
        Near(1f, mono.circle_2.localScale.x);
        // At 0.3125 s circle 2 has grown for 0.1625 s, so it started 0.15 s after circle 1, whose
        // alpha is then 0.625.
        Host.Frames(4, 0.0625f);
        Near(0.625f, s1.color.a);
        Near(0.37f + 0.63f * 0.1625f / 0.35f, mono.circle_2.localScale.x);
        // At 0.75 s circle 1 has looped back to its smallest scale and full alpha.
        Host.Frames(7, 0.0625f);
        Near(0.37f, mono.circle_1.localScale.x);
        Near(1f, s1.color.a);
        Object.Destroy(go);
    }

    [Fact]
    public void TiltMovesWithinFifteenUnits()
    {
        GameObject a = new GameObject("acc", typeof(RectTransform));
        a.AddComponent<SimpleAcceleration>();
        GameObject g = new GameObject("gyro", typeof(RectTransform));
        g.AddComponent<SimpleGyro>();
        // One frame of 0.1 s with tilt (1, 0.5) moves the object to (3, 1.5); twenty more frames
        // push both axes to the bound of 15.
        Input.acceleration = new Vector3(1f, 0.5f, 0f);
        Host.Frames(1, 0.1f);
        Near(new Vector3(3f, 1.5f, 0), a.transform.localPosition);
        Host.Frames(20, 0.1f);
        Near(new Vector3(15f, 15f, 0), a.transform.localPosition);
        // The gyro's target is (34, 30): both axes stop at the box.
        Assert.Equal(new Vector2(15f, 15f), ((RectTransform)g.transform).anchoredPosition);
        // Input.acceleration stays set for later tests, so it is put back to zero.
        Input.acceleration = Vector3.zero;
        Object.Destroy(a);
        Object.Destroy(g);
    }
}
