using UnityEngine;

namespace Utils
{
    /// <summary>
    /// One component per type: the first getInstance makes a GameObject named after T with the
    /// component on it, later calls return the same one. A destroyed instance is made again.
    /// </summary>
    public class Singleton<T> : MonoBehaviour where T : Singleton<T>
    {
        static T _instance;

        public static T getInstance()
        {
            if (_instance == null)
            {
                GameObject go = new GameObject(typeof(T).Name);
                _instance = go.AddComponent<T>();
            }
            return _instance;
        }
    }
}
