// Stand-in for Unity's Java bridge (AndroidJavaClass, AndroidJavaObject). There is no Java side:
// the activity that UnityPlayer.currentActivity gives records each call, logs it and answers the
// type's default. The host may replace or clear the activity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public readonly string className;
        public readonly List<KeyValuePair<string, object[]>> calls = new List<KeyValuePair<string, object[]>>();

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            calls.Add(new KeyValuePair<string, object[]>(methodName, args));
            Debug.Log("AndroidJavaObject.Call " + methodName + "(" + string.Join(", ", args) + ")");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            return default(T);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        /// <summary>What UnityPlayer's static currentActivity gives; the host may set it.</summary>
        public static AndroidJavaObject currentActivity { get; set; } = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");

        public AndroidJavaClass(string className) : base(className) { }

        public T GetStatic<T>(string fieldName)
        {
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity" && currentActivity is T activity)
                return activity;
            return default(T);
        }
    }
}
