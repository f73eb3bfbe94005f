/*
 * Tracks, per path, an asset loaded from a bundle file, the bundle it came from and a count of
 * loads not yet given back. loadAssetAsync serves a path whose bundle is still open at once and
 * adds a count. Any other path goes to AssetLoaderMgr, whose coroutine calls AddAsset to record
 * the bundle and one count before the callback runs. Callers give counts back through
 * minusAssetbundleRefCount.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using assetloader;

namespace asset
{
    /// <summary>
    /// Keeps loaded assets and their bundles. Each load holds one reference to the bundle; at zero
    /// references the bundle is unloaded and the asset stays cached.
    /// </summary>
    public class AssetManager
    {
        static AssetManager _instance;

        Dictionary<string, UnityEngine.Object> _assets = new Dictionary<string, UnityEngine.Object>();
        Dictionary<string, AssetBundle> _bundles = new Dictionary<string, AssetBundle>();
        /// <summary>
        /// The number of loads of a path not yet given back.
        /// </summary>
        Dictionary<string, int> _refCounts = new Dictionary<string, int>();

        public static AssetManager getInstance()
        {
            if (_instance == null)
                _instance = new AssetManager();
            return _instance;
        }

        public bool IsStreamingAssets(string path)
        {
            // PathData is null until AssetLoaderMgr.LoadPathData runs, and every path then gives
            // false.
            HashSet<string> paths = AssetSingleton<AssetLoaderMgr>.getInstance().PathData;
            return paths != null && paths.Contains(path);
        }

        public bool isAssetbundleLoaded(string path)
        {
            // After minusAssetbundleRefCount unloads a bundle, its asset stays in _assets but this
            // gives false, so the next load of that path goes back through the loader and opens
            // the bundle again.
            return _bundles.ContainsKey(path);
        }

        /// <summary>Through the loader, or at once with one more reference when the bundle is loaded.</summary>
        public void loadAssetAsync(string path, Action<bool, TaskBase> cb)
        {
            if (isAssetbundleLoaded(path))
            {
                // The callback runs before this method returns, while the loader's path calls it
                // on a later frame.
                _refCounts[path]++;
                TaskBase task = new TaskBase();
                task.path = path;
                task.asset = getAsset(path, true);
                if (cb != null)
                    cb(false, task);
                return;
            }
            AssetSingleton<AssetLoaderMgr>.getInstance().loadAssetAsync(path, cb);
        }

        internal void AddAsset(string path, AssetBundle bundle, UnityEngine.Object asset)
        {
            _assets[path] = asset;
            _bundles[path] = bundle;
            int count;
            _refCounts.TryGetValue(path, out count);
            // TryGetValue leaves count at 0 for a new path, so the first AddAsset stores 1.
            _refCounts[path] = count + 1;
        }

        public UnityEngine.Object getAsset(string path, bool bAssetBundle)
        {
            UnityEngine.Object asset;
            return _assets.TryGetValue(path, out asset) ? asset : null;
        }

        public void minusAssetbundleRefCount(string path, int count)
        {
            // A path that is not counted, such as one already unloaded, is ignored.
            if (!_refCounts.ContainsKey(path))
                return;
            // With a count of 2, giving back 1 leaves 1 and the bundle open; giving back 1 more
            // reaches 0, and the bundle is unloaded.
            _refCounts[path] -= count;
            if (_refCounts[path] <= 0)
            {
                _refCounts.Remove(path);
                // Unload(false) frees the bundle but keeps objects already loaded from it, so the
                // cached asset stays usable.
                _bundles[path].Unload(false);
                _bundles.Remove(path);
            }
        }
    }
}
