// Stand-in for the Unity engine (written from the game's calls): Resources and TextAsset. Load reads
// a text asset from EngineLoop.DataPath, trying the extensions .txt .xml .bytes .json .csv; the
// path's letter case need not match (Unity's asset paths ignore it). The engine's other assets
// (prefabs) are not here: Add is the host's handle, which Unity does not have, to put an object it
// builds (kept out of the live scene, e.g. under an inactive object) under a path for Load to
// return. Anything else is not found.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly string[] extensions = { ".txt", ".xml", ".bytes", ".json", ".csv" };
        static readonly Dictionary<string, Object> added = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        // 宿主的接口：把宿主做的物体放在 path 下
        public static void Add(string path, Object asset)
        {
            added[path] = asset;
        }

        public static Object Load(string path)
        {
            Object asset;
            if (added.TryGetValue(path, out asset) && asset != null)
            {
                return asset;
            }
            foreach (string ext in extensions)
            {
                string file = Resolve(path + ext, false);
                if (file != null)
                {
                    return new TextAsset(file);
                }
            }
            return null;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Object asset = Load(path);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        // 目录下（含子目录）所有文本资源
        public static Object[] LoadAll(string path)
        {
            List<Object> assets = new List<Object>();
            string dir = Resolve(path, true);
            if (dir != null)
            {
                string[] files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    if (Array.IndexOf(extensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
                    {
                        assets.Add(new TextAsset(file));
                    }
                }
            }
            return assets.ToArray();
        }

        // 逐级按名字找（不分大小写），找不到返回 null
        static string Resolve(string path, bool directory)
        {
            string current = EngineLoop.DataPath;
            string[] parts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++)
            {
                if (!Directory.Exists(current))
                {
                    return null;
                }
                bool last = i == parts.Length - 1;
                string exact = Path.Combine(current, parts[i]);
                string found = null;
                if (last && !directory ? File.Exists(exact) : Directory.Exists(exact))
                {
                    found = exact;
                }
                else
                {
                    foreach (string entry in last && !directory ? Directory.GetFiles(current) : Directory.GetDirectories(current))
                    {
                        if (string.Equals(Path.GetFileName(entry), parts[i], StringComparison.OrdinalIgnoreCase))
                        {
                            found = entry;
                            break;
                        }
                    }
                }
                if (found == null)
                {
                    return null;
                }
                current = found;
            }
            return current;
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] mBytes;

        internal TextAsset(string file)
        {
            mBytes = File.ReadAllBytes(file);
            name = Path.GetFileNameWithoutExtension(file);
        }

        public byte[] bytes
        {
            get { return mBytes; }
        }

        // UTF-8，去掉开头的 BOM
        public string text
        {
            get { return Encoding.UTF8.GetString(mBytes).TrimStart('\uFEFF'); }
        }
    }
}
