/*
 * Counts a cooldown down from the time given to SetEndTime, once per frame while started. It shows
 * the remaining time in an optional Text, as whole seconds or as one decimal in the final second,
 * and as a proportional fill in an optional Image. OnArrive fires when the remaining time drops to
 * the threshold set by SetArriveTime. OnComplete receives the two parameters given to SetEndTime
 * when the count reaches zero.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using DG.Tweening;
using SLua;

[CustomLuaClassAttribute]
public class SkillCooldownUpdate : MonoBehaviour {
    public delegate void TimeOverCallback(GameObject obj, int iParam, string sParam);

    public delegate void TimeArriveCallback(GameObject obj);

    public TimeOverCallback OnComplete;

    public TimeArriveCallback OnArrive;

    public Action OnUpdate;

    public Text textLabel;

    public Image cdImage;
    public bool bDecimal = true;
 
    private float totalTime;

    private float currentTime;

    private bool bArrive;

    /// <summary>
    /// A value of zero or below turns off the OnArrive check in Update.
    /// </summary>
    private float arriveTime = -1;

    private int _iParam;

    private string _sParam = "";

    bool bStart;

    private void Awake() {

       

	}

    private void Update() {
		if(!bStart)return;

        // This is reached on the frame after OnComplete fires, so each countdown completes only
        // once, and calling Play afterwards stops here again.
        if (currentTime <= 0)
        {
            bStart = false;
            return;
        }
			
        currentTime -= Time.deltaTime;		

        string strCd = "";	

         // With bDecimal set, 3.4 seconds left shows "4" and 0.73 shows "0.7"; without it the
         // ceiling is used all the way down.
         if (currentTime > 1 || !bDecimal)
        {
            strCd = Mathf.CeilToInt(currentTime).ToString();
        }
        else
        {
            if(currentTime <= 0){currentTime = 0;}
            strCd = String.Format("{0:F1}", currentTime);
        }

        if (arriveTime > 0  && !bArrive)
        {
            if (currentTime <= arriveTime)
            {
                bArrive = true;
                if (OnArrive != null)
                    OnArrive(this.gameObject);
            }
        }
        
        if (textLabel != null)
            textLabel.text = strCd;

        if (cdImage != null)
        {
            cdImage.fillAmount = currentTime / totalTime;
        }

        if (currentTime <= 0 && OnComplete != null)
        {
            OnComplete(this.gameObject,_iParam,_sParam);
           
        }
	}	

    /// <summary>
    /// 设置结束时间
    /// </summary>
    /// <param name="endtime">秒</param>
    public void SetEndTime(float endtime,int iParam = 0,string sParam = "")
    {
        totalTime = endtime;

        currentTime = totalTime;

        this._iParam = iParam;
        this._sParam = sParam;
        this.bStart = true;
    }

     /// <summary>
    /// 设置到达时间
    /// </summary>
    /// <param name="arrivetime">秒</param>
    public void SetArriveTime(float arrivetime)
    {
        arriveTime = arrivetime;
    }

    public void Pause()
    {
        bStart = false;
    }

    public void Play()
    {
        bStart = true;
    }
}
