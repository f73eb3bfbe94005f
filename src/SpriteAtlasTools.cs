/*
 * Assigns sprites from named SpriteAtlas assets to UI Images and answers Unity's atlasRequested
 * late-binding callback, caching loaded atlases in _mapAtlas. SetSprite uses a cached atlas at
 * once. Otherwise, with streaming assets it takes an already loaded bundle or starts an async load
 * and parks the image in _mapWaitList, and without them it loads synchronously from Resources.
 * Update serves parked images once their atlas is cached and releases their pooled ImageAndName
 * records. Atlas requests that arrive before the asset loader has PathData are queued until
 * StartLoadAtlas replays them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.UI;
using SLua;

[CustomExLuaClass]
public class SpriteAtlasTools : Utils.Singleton<SpriteAtlasTools>
{
    /// <summary>
    /// Keyed by atlas name from SetSprite, or by request tag from OnAtlasRequested.
    /// </summary>
    Dictionary<string, SpriteAtlas> _mapAtlas = new Dictionary<string, SpriteAtlas>();
    /// <summary>
    /// Pending image requests per atlas name. Served lists are cleared but keep their key.
    /// </summary>
    Dictionary<string, List<ImageAndName>> _mapWaitList = new Dictionary<string, List<ImageAndName>>();
    /// <summary>
    /// Holds at most one callback per tag. A repeated request for the same tag replaces the earlier
    /// callback.
    /// </summary>
    Dictionary<string, System.Action<SpriteAtlas>> _mapWaitAtlasRequested = new Dictionary<string, System.Action<SpriteAtlas>>();
    /// <summary>
    /// Reusable records. bUsing marks one that has been handed out and not yet released.
    /// </summary>
    List<ImageAndName> _dataPool = new List<ImageAndName>();
    public SpriteAtlasTools()
    {
        // Subscribing in the constructor catches atlas requests from the moment the singleton
        // exists. The pool starts with 50 records.
        SpriteAtlasManager.atlasRequested += OnAtlasRequested;
        for (int i = 0; i < 50; i++)
        {
            _dataPool.Add(new ImageAndName());
        }
    }

    private void OnDestroy()
    {
    }
    int poolIndex = 0;
    /// <summary>
    /// Tries the cursor slot first, then scans from 0 for any free record, and otherwise grows the
    /// pool. For example, with all 50 in use a 51st record is added and the cursor resets to 0.
    /// </summary>
    public ImageAndName GetOneFromPool()
    {
        if (poolIndex >= _dataPool.Count)
            poolIndex = 0;
        if (!_dataPool[poolIndex].bUsing)
        {
            _dataPool[poolIndex].bUsing = true;
            // The post-increment returns the record at the old index and moves the cursor past it.
            return _dataPool[poolIndex++];
        }
        for (int i = 0; i < _dataPool.Count; i++)
        {
            if (!_dataPool[i].bUsing)
            {
                poolIndex = i + 1;
                _dataPool[i].bUsing = true;
                return _dataPool[i];
            }
        }
        ImageAndName iap = new ImageAndName();
        iap.bUsing = true;
        _dataPool.Add(iap);
        poolIndex = 0;
        return iap;
    }

    /// <summary>
    /// Set when a request is parked. Update does no work while it is false.
    /// </summary>
    bool bWaiting = false;
    ImageAndName tmpPoint;
    Dictionary<string, List<ImageAndName>>.Enumerator tmpEn;
    int tmpListCount;
    void Update()
    {
        if (this.gameObject == null)
            return;
        if (bWaiting)
        {
            bWaiting = false;
            tmpEn = _mapWaitList.GetEnumerator();
            for (int i = 0; i < _mapWaitList.Count; i++)
            {
                tmpListCount = 0;
                if (tmpEn.MoveNext())
                {
                    tmpListCount = tmpEn.Current.Value.Count;
                    if (tmpListCount > 0)
                    {
                        // The atlas is now cached: every parked image gets its sprite, its record
                        // goes back to the pool, and the list is emptied.
                        if (_mapAtlas.ContainsKey(tmpEn.Current.Key))
                        {
                            for (int j = 0; j < tmpEn.Current.Value.Count; j++)
                            {
                                tmpPoint = tmpEn.Current.Value[j];
                                if (tmpPoint.image != null)
                                    tmpPoint.image.sprite = _mapAtlas[tmpEn.Current.Key].GetSprite(tmpPoint.name);
                                tmpPoint.bUsing = false;
                            }
                            tmpEn.Current.Value.Clear();
                            continue;
                        }
                    }
                    // A list still waiting for its atlas sets the flag again, so the next frame
                    // retries.
                    if (tmpListCount > 0)
                    {
                        bWaiting = true;
                    }
                }
            }
        }
    }
    void OnAtlasRequested(string tag, System.Action<SpriteAtlas> action)
    {
        // For example, tag "Hero" becomes "SpritAtlas/Common/Hero.spriteatlas".
        string checkedPath = BetterString.Builder("SpritAtlas/Common/", tag, ".spriteatlas");
        Debug.Log("<color=lime>自动加载图集: " + checkedPath + "</color>");
        // The loader is not ready yet, so the callback is stored and not invoked until
        // StartLoadAtlas runs.
        if (assetloader.AssetSingleton<assetloader.AssetLoaderMgr>.getInstance().PathData == null)
        {
            _mapWaitAtlasRequested[tag] = action;
            return;
        }
        assetloader.AssetSingleton<assetloader.AssetLoaderMgr>.getInstance().loadAssetAsync(checkedPath
                            , (bool manual, assetloader.TaskBase currentTask) =>
                            {
                                asset.AssetManager.getInstance().minusAssetbundleRefCount(checkedPath, 1);
                                SpriteAtlas atlas = (SpriteAtlas)asset.AssetManager.getInstance().getAsset(checkedPath, true);
                                // Caching under the tag lets SetSprite and Update find the atlas
                                // when the tag equals the atlas name. A failed load is not cached.
                                if (atlas != null)
                                    _mapAtlas[tag] = atlas;
                                // Invoked even when the atlas is null, so Unity's request is
                                // always answered.
                                action(atlas);
                            });
    }
    public void StartLoadAtlas()
    {
        // Replays each queued request through OnAtlasRequested, then empties the queue.
        var en = _mapWaitAtlasRequested.GetEnumerator();
        for (int i = 0; i < _mapWaitAtlasRequested.Count; i++)
        {
            if (en.MoveNext())
            {
                OnAtlasRequested(en.Current.Key, en.Current.Value);
            }
        }
        _mapWaitAtlasRequested.Clear();
    }
    /// <summary>
    /// If the image already waits on this atlas, its old record is released and replaced in place.
    /// Otherwise the record is appended and the update flag is set.
    /// </summary>
    void AddToWaitList(string atlasName, ImageAndName waitData)
    {
        if (!_mapWaitList.ContainsKey(atlasName))
        {
            _mapWaitList.Add(atlasName, new List<ImageAndName>());
            _mapWaitList[atlasName].Add(waitData);
        }
        else
        {
            for (int i = 0; i < _mapWaitList[atlasName].Count; i++)
            {
                if (_mapWaitList[atlasName][i].image == waitData.image)
                {
                    _mapWaitList[atlasName][i].bUsing = false;
                    _mapWaitList[atlasName][i] = waitData;
                    return;
                }
            }
            _mapWaitList[atlasName].Add(waitData);
        }
        bWaiting = true;
    }
    public void SetSprite(Image image, string atlasName, string spriteName)
    {
        // A newer request replaces any the image still has pending, on any atlas.
        foreach (List<ImageAndName> waiting in _mapWaitList.Values)
        {
            for (int i = waiting.Count - 1; i >= 0; i--)
            {
                if (waiting[i].image == image)
                {
                    waiting[i].bUsing = false;
                    waiting.RemoveAt(i);
                }
            }
        }
        // A cached atlas is applied synchronously, with no pooling or waiting.
        if (_mapAtlas.ContainsKey(atlasName))
        {
            image.sprite = _mapAtlas[atlasName].GetSprite(spriteName);
        }
        else
        {
            // This flag chooses between asset bundles and a synchronous Resources load.
            if (ClientDefine._IsFirstUseStreamingAssets)
            {
                string strAssetPath = BetterString.Builder("SpritAtlas/Common/", atlasName, ".spriteatlas");
                if (asset.AssetManager.getInstance().isAssetbundleLoaded(strAssetPath))
                {
                    SpriteAtlas atlasTobe = (SpriteAtlas)asset.AssetManager.getInstance().getAsset(strAssetPath, true);
                    // Add cannot collide here, because the ContainsKey check above failed.
                    _mapAtlas.Add(atlasName, atlasTobe);
                    image.sprite = atlasTobe.GetSprite(spriteName);
                }
                else
                {
                    // Parks the request before the load starts, so Update can serve it once the
                    // atlas is cached.
                    tmpPoint = GetOneFromPool();
                    tmpPoint.image = image;
                    tmpPoint.name = spriteName;
                    AddToWaitList(atlasName, tmpPoint);
                    asset.AssetManager.getInstance().loadAssetAsync(strAssetPath
                                        , (bool manual, assetloader.TaskBase currentTask) =>
                                        {
                                            asset.AssetManager.getInstance().minusAssetbundleRefCount(strAssetPath, 1);
                                            SpriteAtlas atlasTobe2 = (SpriteAtlas)asset.AssetManager.getInstance().getAsset(strAssetPath, true);
                                            // The record stays in the wait list. Update releases
                                            // it on a later frame because the atlas is now cached.
                                            if (atlasTobe2 != null)
                                            {
                                                if (_mapAtlas.ContainsKey(atlasName))
                                                {
                                                    _mapAtlas[atlasName] = atlasTobe2;
                                                }
                                                else
                                                {
                                                    _mapAtlas.Add(atlasName, atlasTobe2);
                                                }
                                                // Only while this request is still the image's
                                                // pending one; a newer request may have replaced it.
                                                List<ImageAndName> waiting;
                                                if (image != null && _mapWaitList.TryGetValue(atlasName, out waiting) && waiting.Exists(w => w.image == image && w.name == spriteName))
                                                    image.sprite = atlasTobe2.GetSprite(spriteName);
                                            }
                                            else
                                            {
                                                Debug.LogError("加载图集失败: " + strAssetPath);
                                            }
                                        });
                }
            }
            else
            {
                // Resources paths omit the extension. A missing atlas leaves the image unchanged
                // and is not cached, so the next call tries again.
                SpriteAtlas atlasTobe3 = Resources.Load<SpriteAtlas>(BetterString.Builder("SpritAtlas/Common/", atlasName));
                if (atlasTobe3)
                {
                    _mapAtlas.Add(atlasName, atlasTobe3);
                    image.sprite = atlasTobe3.GetSprite(spriteName);
                }
            }
        }
    }
    public void Clear()
    {
        // A load already in flight still caches its atlas when it finishes.
        _mapAtlas.Clear();
        _mapWaitList.Clear();
        for (int i = 0; i < _dataPool.Count; i++)
            _dataPool[i].bUsing = false;
        poolIndex = 0;
    }
}
