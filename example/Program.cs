// The host's part of Unity: sets the player's paths, puts ApplicationMgr on a GameObject as a
// scene would, runs frames and exits.
using System;
using System.IO;
using UnityEngine;

class Program
{
    static int Main(string[] args)
    {
        Application.dataPath = AppContext.BaseDirectory.TrimEnd('/');
        Application.streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-persistent");
        Directory.CreateDirectory(Application.persistentDataPath);

        GameObject app = new GameObject("ApplicationMgr");
        app.AddComponent<ApplicationMgr>();
        for (int i = 0; i < 60; i++)
            StandIn.Frame(1f / 30f);
        Console.WriteLine("ran " + Time.frameCount + " frames");
        return 0;
    }
}
