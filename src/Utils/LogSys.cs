/*
 * Passes messages to Unity's Debug.Log and Debug.LogError, the console's info and error levels.
 */
using UnityEngine;

namespace Utils
{
    public class LogSys
    {
        public static void Log(string msg)
        {
            Debug.Log(msg);
        }

        public static void LogError(string msg)
        {
            Debug.LogError(msg);
        }
    }
}
