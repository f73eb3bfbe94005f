/*
 * Spins up to three transforms about their z axis, each easing its current speed toward a target
 * speed. Once SetSleepTime is called for a target, it alternates spins of a set angle with pauses.
 * Lua sets the targets, direction, easing step and a rate that scales both rotation and pause
 * timing. Update applies these settings each frame.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public class RotationMono : MonoBehaviour {

	public Transform target1;
	public Transform target2;
	public Transform target3;

    // 目标速度 绕z轴旋转
	public float speed1 = 100;
	public float speed2 = 100;
    public float speed3 = -100;

	public bool randomDir = true;       // 随机初始方向
    
	private float virusSpeedRate = 1;       // 速度比率（与变异相关）


    // 当前速度（加速用）
	private float curSpeed1 = 1;
	private float curSpeed2 = 1;
	private float curSpeed3 = 1;
	private float changeSpeed = 1;

	private int curDir = 1;

	private float tmpValue;

	private bool bSleep1;
	private bool bSleep2;
	private bool bSleep3;

	private float fDuration1;
	private float fDuration2;
	private float fDuration3;

	private float fSleep1;
	private float fSleep2;
	private float fSleep3;

	private float fAngleCount1;
	private float fAngleCount2;
	private float fAngleCount3;

	private float fSleepCount1;
	private float fSleepCount2;
    private float fSleepCount3;

    private int virusID;                                // 变异ID
    private float skillRotateTime;                      // 技能转动时间
    private float skillSleepTime;                       // 技能静止时间
    private bool bSendEvent;                            // 是否已经发送事件

    void Awake()
    {
		// Without an assigned first target, the component rotates its own transform.
		if (target1 == null) {
			target1 = this.transform;
		}

		if (randomDir) {
			// The random direction comes from the parity of the frame count at Awake.
			curDir = (Time.frameCount % 2 == 0)? -1:1;
		}

        // curDir is folded into the speeds here, and SetDir and ChangeDir turn them round. Speeds
        // passed later through SetSpeed are used as given, sign included.
        speed1 *= curDir;
        speed2 *= curDir;
        speed3 *= curDir;

		curSpeed1 = speed1;
		curSpeed2 = speed2;
		curSpeed3 = speed3;
    }

	public void SetSpeed(float fSpeed, int targetFlag = 1){
		if (targetFlag == 1)
			speed1 = fSpeed;
		else if (targetFlag == 2)
			speed2 = fSpeed;
		else if (targetFlag == 3)
			speed3 = fSpeed;
	}

	/// <summary>
	/// Sets the current speed directly, so a value that differs from the target makes the next
	/// frames ease from there.
	/// </summary>
	public void SetCurSpeed(float fSpeed, int targetFlag = 1){
		if (targetFlag == 1)
			curSpeed1 = fSpeed;
		else if (targetFlag == 2)
			curSpeed2 = fSpeed;
		else if (targetFlag == 3)
			curSpeed3 = fSpeed;
	}

	public void SetChangeSpeed(float fSpeed){
		changeSpeed = fSpeed;	
	}

	/// <summary>
	/// 设置方向。
	/// </summary>
	/// <param name="dir">Dir. 1:逆时针  -1: 顺时针</param>
	public void SetDir(int dir){
		if (dir != curDir)
			ChangeDir();
	}

	public void ChangeDir(){
		// Only the targets flip; the current speeds keep their sign and ease through zero toward
		// the new target.
		curDir *= -1;
		speed1 = -speed1;
		speed2 = -speed2;
		speed3 = -speed3;
	}

	void UpdateRotation(Transform target, float fAngle){		
		// virusSpeedRate scales the angle turned but not the angle counted toward the sleep
		// duration.
		target.Rotate(Vector3.forward, fAngle * virusSpeedRate);
	}

	/// <summary>
	/// Moves curSpeed toward targetSpeed by changPer each frame, not scaled by deltaTime, without
	/// overshooting; a difference within 0.01 leaves it unchanged. With a step of 1, reversing from
	/// 100 to -100 takes 200 frames.
	/// </summary>
	float UpdateSpeed(float curSpeed, float targetSpeed, float changPer){
		tmpValue = curSpeed - targetSpeed;

		if (tmpValue > 0.01f) {
			curSpeed -= changPer;

			if (curSpeed < targetSpeed) {
				curSpeed = targetSpeed;
			}

		}        
        else if (tmpValue < -0.01f) {
			curSpeed += changPer;

			if (curSpeed > targetSpeed) {
				curSpeed = targetSpeed;
			}

		}

		return curSpeed;
	}

    void Update()
    {
		if (target1 != null) {

			if (bSleep1) {
				// The target spins until the accumulated angle (before virusSpeedRate, either
				// way round) reaches fDuration, then pauses.
				if (fAngleCount1 >= fDuration1) {

					fSleepCount1 += Time.deltaTime;

					// The pause counts real time multiplied by virusSpeedRate, so rate 2 halves
					// it: an fSleep of 1 ends after 0.5 seconds.
					if (fSleepCount1 * virusSpeedRate >= fSleep1) {
						fAngleCount1 = 0;
						fSleepCount1 = 0;
					}
				} 
				else {
					curSpeed1 = UpdateSpeed (curSpeed1, speed1, changeSpeed);
					fAngleCount1 += Time.deltaTime * Mathf.Abs(curSpeed1);
					UpdateRotation (target1, Time.deltaTime * curSpeed1);
				}
			} 
			else {
				curSpeed1 = UpdateSpeed (curSpeed1, speed1, changeSpeed);
				UpdateRotation (target1, Time.deltaTime * curSpeed1);
			}
			
		}

		if (target2 != null) {

			if (bSleep2) {
				if (fAngleCount2 >= fDuration2) {

					fSleepCount2 += Time.deltaTime;

					if (fSleepCount2 * virusSpeedRate >= fSleep2) {
						fAngleCount2 = 0;
						fSleepCount2 = 0;
					}
				} 
				else {
					curSpeed2 = UpdateSpeed (curSpeed2, speed2, changeSpeed);
					fAngleCount2 += Time.deltaTime * Mathf.Abs(curSpeed2);
					UpdateRotation (target2, Time.deltaTime * curSpeed2);
				}
			} 
			else {
				curSpeed2 = UpdateSpeed (curSpeed2, speed2, changeSpeed);
				UpdateRotation (target2, Time.deltaTime * curSpeed2);
			}

		}

		if (target3 != null) {

			if (bSleep3) {
				if (fAngleCount3 >= fDuration3) {

					fSleepCount3 += Time.deltaTime;

					if (fSleepCount3 * virusSpeedRate >= fSleep3) {
						fAngleCount3 = 0;
						fSleepCount3 = 0;
					}
				} 
				else {
					curSpeed3 = UpdateSpeed (curSpeed3, speed3, changeSpeed);
					fAngleCount3 += Time.deltaTime * Mathf.Abs(curSpeed3);
					UpdateRotation (target3, Time.deltaTime * curSpeed3);
				}
			} 
			else {
				curSpeed3 = UpdateSpeed (curSpeed3, speed3, changeSpeed);
				UpdateRotation (target3, Time.deltaTime * curSpeed3);
			}
		}
	}
		
	/// <summary>
	/// n is the unscaled angle in degrees to turn before each pause and s is the pause length.
	/// iFlag picks the target and other values are ignored. Nothing in this class turns sleeping
	/// off again.
	/// </summary>
	public void SetSleepTime(float n, float s, int iFlag)
	{
		if (iFlag == 1) {
			bSleep1 = true;
			fDuration1 = n;
			fSleep1 = s;
		} else if (iFlag == 2) {
			bSleep2 = true;
			fDuration2 = n;
			fSleep2 = s;
		} else if (iFlag == 3) {
			bSleep3 = true;
			fDuration3 = n;
			fSleep3 = s;
		}

	}

	public void SetSpeedRate(float rate){
		virusSpeedRate = rate;
	}

}
