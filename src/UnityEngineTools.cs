using System;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
#if UNITY_EDITOR
using UnityEditor;

#endif

[CustomLuaClass]
public class UnityEngineTools {

    static public string bindString = "";

    //补充 因为之前有的 unity版本 没有此函数 项目切支微信 会有问题 所以 补充进来
    static public void Quit(string str)
    {
        Application.Quit();
    }

    //网址
    static public void OpenURL(string url)
    {
        Application.OpenURL(url);
    }

    //补充 因为之前有的 unity版本 没有此函数 项目切支微信 会有问题 所以 补充进来
    static public int platform(string url)
    {
        return (int)Application.platform;
    }

    //clog
    static public void Log(string info)
    {
        Debug.Log(info);
    }

    static public void LogWarning(string info)
    {
        Debug.LogWarning(info);
    }

    static public void LogError(string info)
    {
        Debug.LogError(info);
    }

    static public float GetStrFontlenByText(Text uiText, string str)
    {

        uiText.font.RequestCharactersInTexture(str, uiText.fontSize, uiText.fontStyle);

        CharacterInfo characterInfo;
        float reqWid = 0;
        for (int i = 0; i < str.Length; i++)
        {
            uiText.font.GetCharacterInfo(str[i], out characterInfo, uiText.fontSize, uiText.fontStyle);
            reqWid += characterInfo.advance;
        }

        return reqWid;
    }

 

    #region 正式整理
    static public void IOSPay_GetLostOrder()
    {
        object_c.ObjectCCallback.IOSPay_GetLostOrder();

    }

    static public void IOSPay_DelOrderNum(string order)
    {
        object_c.ObjectCCallback.IOSPay_DelOrderNum(order);

    }
    //实例化物体
    static public GameObject Instantiate(GameObject go)
    {
        return UnityEngine.GameObject.Instantiate(go);
    }

    //销毁物体
    static public void Destroy(GameObject target)
    {
        UnityEngine.GameObject.Destroy(target);
    }

    static public void DestroyMono(UnityEngine.Object target)
    {
        UnityEngine.GameObject.Destroy(target);
    }

    static public void DestroyImmediate(GameObject target)
    {
        GameObject.DestroyImmediate(target);
    }

    //清理拖尾
    static public void ClearTrail(GameObject target)
    {
        TrailRenderer[] objs = target.GetComponentsInChildren<TrailRenderer>(true);
        foreach (TrailRenderer obj in objs)
        {
            obj.Clear();
        }
    }

    static public float GetAngle(Vector3 pos1, Vector3 pos2)
    {
        Vector3 v = (pos2 - pos1).normalized;
        float rotationZ = Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;

        return rotationZ;
    }

    static public float GetAngleByDirection(Vector3 self, Vector3 target, Vector3 dir)
    {
        var dist = target - self;
        Vector3 normal = dist.normalized;
        float value = Vector3.Angle(dir, normal);

        if (target.x > self.x)
            value = -value;
        else
            value = value;
        return value;
    }

    static public void SetParticleSystemStartDelay(GameObject go, float delay)
    {
        if (go == null) return;
        
        ParticleSystem[] p = go.GetComponentsInChildren<ParticleSystem>(true);
        foreach (ParticleSystem pa in p)
        {
            pa.startDelay = delay;
        }
    }

    static public float GetAnimationClipLength(Animation anim, string clipName)
    {
        if (anim == null) { return 0; }

        if (anim[clipName])
        {
            return anim[clipName].length;
        }
        else
        {
            return 0;
        }
    }

    #endregion
}
