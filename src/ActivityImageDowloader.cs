/*
 * Fetches activity images by URL through three tiers: an in-memory texture cache keyed by the
 * URL's last path segment, then files already saved under persistentDataPath/ActivityImage, then a
 * network download. InitData runs from Awake. It makes sure the folder exists and rebuilds
 * picUrlList from the ImageList section of ActivityImageConfig.ini, keeping only entries whose
 * file is on disk. GetActivityTexture picks the tier. Local loads run as a coroutine, and network
 * loads go through the QuanoRia_AsyncHttpUpDown singleton. Both paths fill savePicList, then call
 * back with 0 and the texture, or with 1 and null on failure. Both dictionaries are static, so
 * every instance shares them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using Utils;

public class ActivityImageDowloader : Singleton<ActivityImageDowloader>
{
    //名字ID 
    //url
    static Dictionary<string, string> picUrlList = new Dictionary<string, string>();// 所有下载过的图片地址

    /// <summary>
    /// Loaded textures keyed by file name. Local and network loads both fill it, overwriting any
    /// existing key, and this class never removes entries.
    /// </summary>
    static Dictionary<string, Texture2D> savePicList = new Dictionary<string, Texture2D>();
    // Use this for initialization
    void Awake () 
    {
        InitData();
    }

    public void InitData()
    {
        string path = Application.persistentDataPath;
        // Turns backslashes into forward slashes, so every path built from it uses one separator.
        path = path.Replace("\\", "/");
        if (Directory.Exists(string.Format("{0}/ActivityImage", path)) == false)
        {
            Directory.CreateDirectory(string.Format("{0}/ActivityImage", path));

            File.SetAttributes(string.Format("{0}/ActivityImage", path), FileAttributes.Normal);
        }
        QuanoRia_INIParser parser = new QuanoRia_INIParser();
        parser.Open(string.Format("{0}/ActivityImage/ActivityImageConfig.ini", path));
        picUrlList.Clear();
        // A missing section is caught by the null check below and leaves picUrlList empty.
        Dictionary<string, string> list = parser.GetOneSection("ImageList");
        if (list != null)
        {
            foreach (KeyValuePair<string, string> item in list)
            {
                // An ini entry whose file has since been deleted is dropped, so that image goes
                // back to being downloaded.
                if (File.Exists(string.Format("{0}/ActivityImage/{1}", path, item.Key)))
                {
                    picUrlList.Add(item.Key, item.Value);
                }
            }
        }
    }

    /// <summary>
    /// 取得一个图片， 从本地和网络取得
    /// </summary>
    /// <param name="url">访问图片的完整URL</param>
    public void GetActivityTexture(string url, QuanoRia_AsyncHttpUpDown.delegateOnDownTextureFinsh callBack)
    {
        //先去保存的图片里面获取, 存在则返回
        //当前图片列表存在, 从本地获取, 异步， 返回
        //从网络下载， 下载完成时存储
        if (string.IsNullOrEmpty(url))
            return;
        // The name is the last segment after either separator, e.g. "a/b/pic.png" gives "pic.png".
        // A URL ending in a separator gives an empty name, and the request is dropped with no
        // callback.
        string[] a_urlList = url.Split(new char[] { '\\', '/' });
        string name = a_urlList[a_urlList.Length - 1];
        if (string.IsNullOrEmpty(name) == false)
        {
            //先去保存的图片里面获取, 存在则返回
            if (savePicList.ContainsKey(name))
            {
                if (callBack != null)
                {
                    // On a cache hit the callback runs synchronously, before GetActivityTexture
                    // returns. The other two paths call back later.
                    callBack(0, savePicList[name]);
                }
            }
            else
            {
                //当前图片列表存在, 从本地获取, 异步， 返回
                if (picUrlList.ContainsKey(name))
                {
                    // The file is known to be on disk, so it is read asynchronously instead of
                    // downloaded.
                    getTextureFromLocal(name, callBack);
                }
                else
                {
                    //从网络下载， 下载完成时存储
                    getTextureFromNetWork(url, name, callBack);
                }
            }
        }
    }

    void getTextureFromLocal(string fileName, QuanoRia_AsyncHttpUpDown.delegateOnDownTextureFinsh callBack)
    {
        string path = Application.persistentDataPath;
        StartCoroutine(loadPicFromLocal(string.Format("{0}/ActivityImage/{1}", path, fileName), callBack));
    }

    IEnumerator loadPicFromLocal(string filePath, QuanoRia_AsyncHttpUpDown.delegateOnDownTextureFinsh callBack)
    {
        var www = new WWW("file://" + filePath);
        yield return www;
        if(string.IsNullOrEmpty(www.error) == false)
        {
            if (callBack != null)
            {
                callBack(1, null);
            }
        }
        else if (www.isDone)
        {
            // Recomputes the same last-segment name that GetActivityTexture used as the key.
            string[] a_urlList = filePath.Split(new char[] { '\\', '/' });
            string name = a_urlList[a_urlList.Length - 1];
            // Two overlapping requests for one name can both reach this point. Overwriting instead
            // of Add avoids a duplicate-key exception.
            if (savePicList.ContainsKey(name))
            {
                savePicList[name] = www.texture;
            }
            else
            {
                savePicList.Add(name, www.texture);
            }
            if (callBack != null)
            {
                callBack(0, www.texture);
            }
        }
        // Runs on both the error and success branches.
        www.Dispose();
    }

    private void getTextureFromNetWork(string path, string fileName, QuanoRia_AsyncHttpUpDown.delegateOnDownTextureFinsh callBack)
    {
        string sPath = Application.persistentDataPath;
        // DownloadTexture receives the ActivityImage file path as its save target. Result code 0
        // means success.
        Utils.Singleton<QuanoRia_AsyncHttpUpDown>.getInstance().DownloadTexture(path, string.Format("{0}/ActivityImage/{1}", sPath, fileName), delegate(int resultCode, Texture2D tex)
        {
            if (resultCode == 0)
            {
                if (savePicList.ContainsKey(fileName))
                {
                    savePicList[fileName] = tex;
                }
                else
                {
                    savePicList.Add(fileName, tex);
                }

                QuanoRia_INIParser parserA = new QuanoRia_INIParser();
                parserA.Open(string.Format("{0}/ActivityImage/ActivityImageConfig.ini", sPath));
                // Records the file name with its source URL, so InitData on a later run finds the
                // saved file.
                parserA.WriteValue("ImageList", fileName, path);
                parserA.Close();

                if (callBack != null)
                {
                    callBack(0, tex);
                }

            }
            else
            {
                if (callBack != null)
                {
                    // Nothing is cached or recorded on failure, so the next request for this name
                    // downloads again.
                    callBack(1, null);
                }
            }
        });
    }
}
