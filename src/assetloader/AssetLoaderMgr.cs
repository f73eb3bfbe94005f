using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace assetloader
{
    public class AssetSingleton<T> : Utils.Singleton<T> where T : AssetSingleton<T>
    {
    }

    /// <summary>
    /// One load: the asset path and, once loaded, the asset (null when its bundle is missing).
    /// </summary>
    public class TaskBase
    {
        public string path;
        public UnityEngine.Object asset;
    }

    /// <summary>
    /// Loads assets from bundle files under streamingAssetsPath, one asset a bundle file named by its
    /// path. PathData is the set of those paths, null until the start loads it.
    /// </summary>
    public class AssetLoaderMgr : AssetSingleton<AssetLoaderMgr>
    {
        public HashSet<string> PathData;

        public void LoadPathData()
        {
            HashSet<string> paths = new HashSet<string>();
            string root = Application.streamingAssetsPath;
            if (Directory.Exists(root))
            {
                foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                    paths.Add(Path.GetRelativePath(root, file).Replace('\\', '/'));
            }
            PathData = paths;
        }

        /// <summary>
        /// The bundle is loaded on a later frame and the asset handed to AssetManager with one bundle
        /// reference, which the callback is to give back.
        /// </summary>
        public void loadAssetAsync(string path, Action<bool, TaskBase> cb)
        {
            StartCoroutine(Load(path, cb));
        }

        IEnumerator Load(string path, Action<bool, TaskBase> cb)
        {
            yield return null;
            TaskBase task = new TaskBase();
            task.path = path;
            AssetBundle bundle = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, path));
            if (bundle != null)
            {
                task.asset = bundle.LoadAsset(Path.GetFileName(path));
                asset.AssetManager.getInstance().AddAsset(path, bundle, task.asset);
            }
            else
            {
                Debug.LogError("no asset bundle " + path);
            }
            if (cb != null)
                cb(false, task);
        }
    }
}
