// A stand-in for the Unity engine: assets, logging, randomness, files, JSON and sound.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class TextAsset : Object
    {
        public string text;
    }

    /// <summary>
    /// Reads the files of the Resources folder copied beside the build: a .txt as a TextAsset, a
    /// .png as a Sprite named after it.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (File.Exists(file + ".txt"))
            {
                return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file + ".txt") };
            }
            if (File.Exists(file + ".png"))
            {
                return new Sprite { name = Path.GetFileName(path) };
            }
            return null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }

    public static class Application
    {
        static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "LakeKarla");

        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(dataPath).FullName; }
            set { dataPath = value; }
        }

        /// <summary>
        /// There is no browser here: the address is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("(opens " + url + ")");
        }
    }

    /// <summary>
    /// Handed on to Newtonsoft.Json; unreadable JSON is thrown as ArgumentException.
    /// </summary>
    public static class JsonUtility
    {
        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T FromJson<T>(string json)
        {
            // Created without running a constructor, as the engine does.
            object obj = RuntimeHelpers.GetUninitializedObject(typeof(T));
            try
            {
                JsonConvert.PopulateObject(json, obj);
            }
            catch (JsonException e)
            {
                throw new ArgumentException(e.Message, e);
            }
            return (T)obj;
        }
    }

    /// <summary>
    /// There is no sound here: playing prints the source's name.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public void Play()
        {
            Console.WriteLine("(sound " + gameObject.name + ")");
        }
    }
}
