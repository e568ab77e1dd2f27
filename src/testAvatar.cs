/*
 * Lists the bone names of clothing meshes as XML-like Data lines. In OnGUI the user types a goods
 * ID and a prefab name, toggles between the Body and Foot folders, and presses Get! to log one
 * line. GetBones instead writes one line per body or foot item from GoodsManager to a text file
 * under Application.dataPath.
 */
using UnityEngine;
using SolroTor;
using protocol;
using System.Collections.Generic;
using System.IO;
using System;
using System.Text;

public class testAvatar : MonoBehaviour
{
    private StreamWriter smWriter;
    private string Path = string.Empty;
    private string source_bone = string.Empty;
    /// <summary>
    /// The OnGUI button toggles this folder between "Body/" and "Foot/", and GetTargetBones uses it
    /// in the prefab path.
    /// </summary>
    private string file_path = "Body/";
    private string avatar_id = string.Empty;

    void Start()
    {
        Path = Application.dataPath + "/GetAvatarBonesInfo.txt";
    }

    void GetBones()
    {
        // Passing false overwrites any earlier file instead of appending, and the text is written
        // as UTF-8.
        smWriter = new StreamWriter(Path, false, System.Text.Encoding.UTF8);
        List<GoodsManager.ClothItem> list = new List<GoodsManager.ClothItem>();
        foreach (int id in GoodsManager.instance.Cloth_StortList)
        {
            GoodsManager.ClothItem cloth = GoodsManager.instance.Cloth_GetDictInfo(id);
            if (cloth.BagClass == "body" || cloth.BagClass == "foot")
            {
                list.Add(cloth);
            }
        }
        // gameObjects, render and list share indices, so line i pairs item i's GoodsID with the
        // bones of its own instance.
        GameObject[] gameObjects = new GameObject[list.Count];
        for (int i = 0; i < list.Count; i++)
        {
            string path;
            if (list[i].BagClass == "body")
            {
                path = "01_Arts/Dress/Body/" + list[i].GoodsName;
            }
            else
            {
                path = "01_Arts/Dress/Foot/" + list[i].GoodsName;
            }
            Debuger.Log(path);            
            gameObjects[i] = HelperTool.NewGameObject(path);
        }
        SkinnedMeshRenderer[] render = new SkinnedMeshRenderer[gameObjects.Length];
        for (int i = 0; i < gameObjects.Length; i++)
        {
            // Takes the first SkinnedMeshRenderer found on the instance or on its children.
            render[i] = gameObjects[i].GetComponentInChildren<SkinnedMeshRenderer>();
        }
        for (int i = 0; i < render.Length; i++)
        {
            StringBuilder line = new StringBuilder();
            line.Append("<Data GoodsID=\"");
            line.Append(list[i].GoodsID);
            line.Append("\" AvatarBonesInfo=\"");
            // Commas go only between names, so bones A, B and C give AvatarBonesInfo="A,B,C".
            for (int j = 0; j < render[i].bones.Length; j++)
            {
                line.Append(render[i].bones[j].name);
                if (j != render[i].bones.Length - 1)
                {
                    line.Append(',');
                }
            }
            line.Append("\"/>");
            smWriter.WriteLine(line.ToString());
        }
        smWriter.Close();
        smWriter.Dispose();
    }

    void GetTargetBones()
    {
        // For example, file_path "Foot/" and source_bone "shoe" load "01_Arts/Dress/Foot/shoe".
        GameObject model = HelperTool.NewGameObject("01_Arts/Dress/" + file_path + source_bone);
        SkinnedMeshRenderer render = model.GetComponentInChildren<SkinnedMeshRenderer>();
        string line = String.Empty;
        line += "<Data GoodsID=\"";
        line += avatar_id.ToString();
        line += "\" AvatarBonesInfo=\"";
        for (int j = 0; j < render.bones.Length; j++)
        {
            line += render.bones[j].name;
            if (j != render.bones.Length - 1)
            {
                line += ',';
            }
        }
        line += "\"/>";
        Destroy(model);   // the local copy, not this helper's own object
        Debuger.Log(line);
    }

    void OnGUI()
    {
        // Text fields are redrawn on each GUI pass from the current values, so their return values
        // must be stored back or typed text would be lost.
        avatar_id = GUI.TextField(new Rect(0f, 0f, 50f, 30f), avatar_id.ToString());
        source_bone = GUI.TextField(new Rect(100f, 0f, 150f, 30f), source_bone);
        if (GUI.Button(new Rect(50f, 0f, 50f, 30f), file_path))
        {
            if (file_path == "Body/")
            {
                file_path = "Foot/";
            }
            else
            {
                file_path = "Body/";
            }
        }
        if (GUI.Button(new Rect(250, 0f, 100f, 30f), "Get!"))
        {
            GetTargetBones();
        }
    }
}
