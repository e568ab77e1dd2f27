// Stand-in for NGUI's ByteReader (called by HelperTool.LoadDictText): reads a text asset's
// "key = value" lines into a dictionary. Lines without '=' are skipped; a later key replaces an
// earlier one.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class ByteReader
{
    readonly byte[] buffer;

    public ByteReader(TextAsset asset)
    {
        buffer = asset.bytes;
    }

    public Dictionary<string, string> ReadDictionary()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();
        string text = Encoding.UTF8.GetString(buffer).TrimStart('\uFEFF');
        foreach (string line in text.Split('\n'))
        {
            int eq = line.IndexOf('=');
            if (eq < 0)
                continue;
            dict[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
        }
        return dict;
    }
}
