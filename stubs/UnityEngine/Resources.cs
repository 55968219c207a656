// Stand-in for the Unity engine: Resources.Load and TextAsset. Text assets are read from
// Resources/<path>.txt beside the program; every other asset is a sound, which is missing art, so
// it loads as a blank AudioClip.
using System;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type type)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            if (type.IsAssignableFrom(typeof(TextAsset)) && File.Exists(file))
            {
                return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
            }
            if (type.IsAssignableFrom(typeof(AudioClip)))
            {
                return new AudioClip { name = Path.GetFileName(path) };
            }
            return null;
        }
    }
}
