// What the tests share: frames run one at a time through the stand-in, so no two tests run at once.
using System;
using System.IO;
using System.Net;
using System.Threading;
using SLua;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
    /// <summary>Runs frames of dt seconds.</summary>
    public static void Frames(int n, float dt = 0.1f)
    {
        for (int i = 0; i < n; i++)
            StandIn.Frame(dt);
    }

    /// <summary>The Lua state that the start (ApplicationMgr) makes, with the bind list and main.lua.</summary>
    public static LuaState Lua()
    {
        if (LuaSvr.mainState == null)
            new GameObject("ApplicationMgr").AddComponent<ApplicationMgr>();
        return LuaSvr.mainState;
    }

    public static object Run(string code)
    {
        return Lua().doString(code);
    }

    /// <summary>Sets a Lua global to a C# value.</summary>
    public static void Set(string name, object value)
    {
        LuaState l = Lua();
        ((LuaFunction)l.doString("return function(v) " + name + " = v end")).call(value);
    }

    /// <summary>What the code logs while it runs.</summary>
    public static string Log(Action run)
    {
        TextWriter out0 = Console.Out, err0 = Console.Error;
        StringWriter w = new StringWriter();
        Console.SetOut(w);
        Console.SetError(w);
        try
        {
            run();
        }
        finally
        {
            Console.SetOut(out0);
            Console.SetError(err0);
        }
        return w.ToString();
    }

    public static string TempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>
    /// An HTTP server on 127.0.0.1 that answers each path with serve's status and body, or
    /// never answers when serve gives null. Gives the base URL.
    /// </summary>
    public static string Serve(Func<string, (int, byte[])?> serve)
    {
        for (int port = 18231; ; port++)
        {
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            try
            {
                server.Start();
            }
            catch (HttpListenerException)
            {
                continue;
            }
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx = server.GetContext();
                    (int, byte[])? answer = serve(ctx.Request.Url.AbsolutePath);
                    if (answer == null)
                        continue;
                    ctx.Response.StatusCode = answer.Value.Item1;
                    ctx.Response.OutputStream.Write(answer.Value.Item2, 0, answer.Value.Item2.Length);
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + port;
        }
    }

    /// <summary>Runs frames until done, letting background work go on between them.</summary>
    public static bool Until(Func<bool> done, int tries = 300)
    {
        for (int i = 0; i < tries && !done(); i++)
        {
            Thread.Sleep(10);
            Frames(1);
        }
        return done();
    }
}
