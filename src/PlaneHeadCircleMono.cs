/*
 * Loops two circle sprites, with the second lagging by circle2Delay; each circle grows and then
 * fades once per loop.
 */
using UnityEngine;

/// <summary>
/// 薛定谔光环效果，由两个随机出现的圆圈组成
/// 各自独立出现、缩放、拉伸，合起来看就是科幻效果
/// </summary>
public class PlaneHeadCircleMono : MonoBehaviour
{
	public float loopInterval = 0.2f;   // 一次循环播放的时间
	public float actionTime = 0.35f;
	public float circle2Delay = 0.15f;  // 第二个圆圈的延迟时间

	public Transform circle_1;          // 第一个圆圈对象
	public Transform circle_2;          // 第二个圆圈对象


	private float oneLoopTime;          // 单次动作执行循环的时间
	private float usedTime1 = 0;        // 已经使用的时间
	private float usedTime2 = 0;        // 已经使用的时间


	private SpriteRenderer sprite1;     // 圆圈sprite的组件
	private SpriteRenderer sprite2;     // 圆圈sprite的组件

	private Vector3 tmpScale = Vector3.one;
	private Color tmpColor = new Color(1,1,1,1);
	private float fScale = 1;

	void Awake()
	{
		oneLoopTime = actionTime + loopInterval;
		// A negative time makes UpdateCircle return early, so circle 2 is left untouched until the
		// delay has passed.
		usedTime2 = -circle2Delay;
		sprite1 = circle_1.GetComponent<SpriteRenderer> ();
		sprite2 = circle_2.GetComponent<SpriteRenderer> ();
	}

	void UpdateCircle(Transform circle, SpriteRenderer sprite, float time){
		if (time < 0)
			return;

		// 颜色渐变
		if (time > actionTime - 0.06f) {
			// Fades over the last 0.06 seconds of actionTime: with 0.35, time 0.32 gives alpha
			// 0.5, and from 0.35 on alpha stays 0.
			tmpColor.a = Mathf.Clamp01((actionTime - time) / 0.06f);
		}
		else {
			tmpColor.a = 1;
		}

		sprite.color = tmpColor;


		// 缩放渐变
		fScale = 0.37f + (1 - 0.37f) * Mathf.Clamp01(time / actionTime);
		tmpScale.x = fScale;
		tmpScale.y = fScale;
		circle.localScale = tmpScale;
	}

	void Update()
	{
		if (circle_1 == null || circle_2 == null)
			return;

		// 时间流逝
		usedTime1 += Time.deltaTime;
		usedTime2 += Time.deltaTime;

		// 循环判断
		if (usedTime2 >= oneLoopTime)
		{
			usedTime1 = 0;
			usedTime2 = -circle2Delay;

		}

		UpdateCircle (circle_1, sprite1, usedTime1);
		UpdateCircle (circle_2, sprite2, usedTime2);
	}

}
