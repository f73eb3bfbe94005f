// Stand-in for Unity's content loading: Resources, AssetBundle, WWW and the asset types.
// Assets are files on disk; the object made depends on the file's extension.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Turns files on disk into asset objects by extension: Resources and AssetBundle both go
    /// through AssetFile.Make, and WWW wraps a file read or HTTP fetch in a task that isDone, bytes
    /// and error read from. Image bytes are kept undecoded, so a Texture2D stays 2 by 2 after
    /// LoadImage, unlike Unity, which resizes it to the image.
    /// </summary>
    public class TextAsset : Object
    {
        public byte[] bytes;
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        internal byte[] data = new byte[0];

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public bool LoadImage(byte[] bytes)
        {
            data = bytes;
            return true;
        }

        public byte[] EncodeToPNG()
        {
            return data;
        }
    }

    public class AudioClip : Object { }

    public class Sprite : Object { }

    namespace U2D
    {
        /// <summary>A text file, one sprite name a line.</summary>
        public class SpriteAtlas : Object
        {
            internal List<string> sprites = new List<string>();

            public Sprite GetSprite(string name)
            {
                return sprites.Contains(name) ? new Sprite { name = name } : null;
            }
        }

        /// <summary>Unity raises atlasRequested for a late-bound atlas; here the host invokes it.</summary>
        public static class SpriteAtlasManager
        {
            public static Action<string, Action<SpriteAtlas>> atlasRequested;
        }
    }

    static class AssetFile
    {
        /// <summary>Makes the asset from a file by the extension of name.</summary>
        internal static Object Make(string file, string name)
        {
            byte[] bytes = File.ReadAllBytes(file);
            string ext = Path.GetExtension(name).ToLowerInvariant();
            Object asset;
            switch (ext)
            {
                case ".ogg":
                case ".wav":
                case ".mp3":
                    asset = new AudioClip();
                    break;
                case ".png":
                case ".jpg":
                    Texture2D tex = new Texture2D(2, 2);
                    tex.LoadImage(bytes);
                    asset = tex;
                    break;
                case ".spriteatlas":
                    U2D.SpriteAtlas atlas = new U2D.SpriteAtlas();
                    atlas.sprites = Encoding.UTF8.GetString(bytes).Split('\n').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
                    asset = atlas;
                    break;
                default:
                    asset = new TextAsset { bytes = bytes };
                    break;
            }
            asset.name = Path.GetFileNameWithoutExtension(name);
            return asset;
        }
    }

    public static class Resources
    {
        /// <summary>Reads dataPath/Resources/path with any extension; a missing file gives null.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string full = Path.Combine(Application.dataPath, "Resources", path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir))
                return null;
            string file = Directory.GetFiles(dir, Path.GetFileName(full) + ".*").OrderBy(f => f).FirstOrDefault();
            if (file == null)
                return null;
            // A file of the wrong type gives null rather than being skipped, and with several
            // extensions the first by name wins, unlike Unity, which picks the file matching T.
            return AssetFile.Make(file, file) as T;
        }
    }

    /// <summary>A bundle file holds one asset.</summary>
    public class AssetBundle : Object
    {
        string file;

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
                return null;
            return new AssetBundle { file = path, name = Path.GetFileName(path) };
        }

        public Object LoadAsset(string name)
        {
            // The name only picks the asset type; every name loads the bundle's one file.
            return AssetFile.Make(file, name);
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            destroyed = true;
        }
    }

    /// <summary>file:// reads the file at once; http:// fetches off the main thread.</summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task<byte[]> task;

        public string url { get; private set; }

        public WWW(string url)
        {
            this.url = url;
            if (url.StartsWith("file://"))
            {
                try
                {
                    task = Task.FromResult(File.ReadAllBytes(url.Substring("file://".Length)));
                }
                catch (Exception e)
                {
                    task = Task.FromException<byte[]>(e);
                }
            }
            else
            {
                task = Task.Run(async () =>
                {
                    using (HttpResponseMessage r = await client.GetAsync(url))
                    {
                        if (!r.IsSuccessStatusCode)
                            throw new Exception((int)r.StatusCode + " " + r.ReasonPhrase);
                        return await r.Content.ReadAsByteArrayAsync();
                    }
                });
            }
        }

        public bool isDone { get { return task.IsCompleted; } }
        public override bool keepWaiting { get { return !isDone; } }

        public string error
        {
            get
            {
                if (!isDone || !task.IsFaulted)
                    return null;
                Exception e = task.Exception.GetBaseException();
                return e.Message;
            }
        }

        public byte[] bytes { get { return isDone && !task.IsFaulted ? task.Result : new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }

        public Texture2D texture
        {
            get
            {
                Texture2D tex = new Texture2D(2, 2);
                tex.LoadImage(bytes);
                return tex;
            }
        }

        public void Dispose() { }
    }
}
