// Stand-in for Unity's Resources folder. A prefab is a plain text skeleton, Resources/<path>.prefab:
// one object a line, two spaces of indent per level of children, the name, then the names of its
// components. A leading '-' makes the object inactive. A component name may carry settings after a
// colon, field=value joined by commas (PackedSprite:CurAnimIndex=2). Anything else (textures,
// sprites, sounds) is a blank placeholder named after the path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        /// <summary>The folder that holds the skeletons; the host sets it.</summary>
        public static string Root = "Resources";
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        internal static void Clear() { prefabs.Clear(); }

        public static Object Load(string path)
        {
            string file = Path.Combine(Root, path + ".prefab");
            if (!File.Exists(file)) return new Texture2D { name = Path.GetFileName(path) };
            if (!prefabs.TryGetValue(path, out GameObject prefab))
            {
                prefab = Parse(File.ReadAllLines(file), file);
                prefabs[path] = prefab;
            }
            return prefab;
        }

        /// <summary>A blank placeholder of the type asked for (the game's own sound scripts ask for clips).</summary>
        public static T Load<T>(string path) where T : Object
        {
            T blank = (T)Activator.CreateInstance(typeof(T), true);
            blank.name = Path.GetFileName(path);
            return blank;
        }

        /// <summary>No sprite sheets are stored: a folder yields no sprites.</summary>
        public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }

        static GameObject Parse(string[] lines, string file)
        {
            GameObject root = null;
            List<GameObject> levels = new List<GameObject>();
            bool loading = Player.LoadingAsset;
            Player.LoadingAsset = true;
            try
            {
                foreach (string raw in lines)
                {
                    string line = raw.TrimEnd();
                    if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
                    int depth = (line.Length - line.TrimStart().Length) / 2;
                    string[] parts = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    bool active = !parts[0].StartsWith("-");
                    GameObject go = new GameObject(parts[0].TrimStart('-'));
                    foreach (string part in parts.Skip(1))
                    {
                        string[] typeAndSettings = part.Split(':', 2);
                        Type type = FindType(typeAndSettings[0], file);
                        Component c = go.components.FirstOrDefault(x => x.GetType() == type) ?? go.AddComponent(type);
                        if (typeAndSettings.Length > 1) Set(c, typeAndSettings[1], file);
                    }
                    go.SetActive(active);
                    if (depth == 0) root = go;
                    else go.transform.parent = levels[depth - 1].transform;
                    if (levels.Count > depth) levels.RemoveRange(depth, levels.Count - depth);
                    levels.Add(go);
                }
            }
            finally
            {
                Player.LoadingAsset = loading;
            }
            return root;
        }

        static void Set(Component c, string settings, string file)
        {
            foreach (string setting in settings.Split(','))
            {
                string[] kv = setting.Split('=', 2);
                FieldInfo f = c.GetType().GetField(kv[0], BindingFlags.Instance | BindingFlags.Public);
                if (f == null) throw new InvalidDataException(file + ": " + c.GetType().Name + " has no field " + kv[0]);
                f.SetValue(c, Convert.ChangeType(kv[1], f.FieldType, CultureInfo.InvariantCulture));
            }
        }

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        static Type FindType(string name, string file)
        {
            if (!types.TryGetValue(name, out Type type))
            {
                type = AppDomain.CurrentDomain.GetAssemblies()
                    .Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name))
                    .FirstOrDefault(t => t != null && typeof(Component).IsAssignableFrom(t));
                if (type == null) throw new InvalidDataException(file + ": no component named " + name);
                types[name] = type;
            }
            return type;
        }
    }
}
