using System.Collections;
using System.IO;
using UnityEngine;
using Utils;

/// <summary>
/// Downloads in coroutines. A texture is saved to its path before the callback gets it.
/// </summary>
public class QuanoRia_AsyncHttpUpDown : Singleton<QuanoRia_AsyncHttpUpDown>
{
    /// <summary>resultCode 0 is success, 1 failure (tex is null then).</summary>
    public delegate void delegateOnDownTextureFinsh(int resultCode, Texture2D tex);

    public void DownloadTexture(string url, string savePath, delegateOnDownTextureFinsh cb)
    {
        StartCoroutine(DownTexture(url, savePath, cb));
    }

    IEnumerator DownTexture(string url, string savePath, delegateOnDownTextureFinsh cb)
    {
        WWW www = new WWW(url);
        yield return www;
        if (!string.IsNullOrEmpty(www.error))
        {
            LogSys.LogError("DownloadTexture " + url + ": " + www.error);
            if (cb != null)
                cb(1, null);
        }
        else
        {
            Directory.CreateDirectory(Path.GetDirectoryName(savePath));
            File.WriteAllBytes(savePath, www.bytes);
            if (cb != null)
                cb(0, www.texture);
        }
        www.Dispose();
    }
}
