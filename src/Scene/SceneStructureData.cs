/*
 * Holds fixed scene data in static form: a table of four root section names, each mapped to false,
 * and string constants naming scenes.
 */
using System.Collections.Generic;

namespace Scene
{
    public class SceneStructureData
    {    
        static public Dictionary<string, bool> s_BaseSceneStructure;
        static SceneStructureData()
        {
            // The static constructor runs before the class is first used, so the table is already
            // filled when read.
            s_BaseSceneStructure = new Dictionary<string, bool>
            {
                { "Cameras", false }, { "Lights", false }, { "World", false },
                { "DynamicObjects", false }
            };
        }
    }
    public class SceneName
    {
        public const string s_StartupScene = "startUpScene";
        public const string s_LoadingScene = "loadingScene";
        public const string s_MainScene = "mainScene";
        public const string s_TongQueLou = "TongQueLou";
        public const string s_JiuGuang = "JiuGuang";
    }
}
