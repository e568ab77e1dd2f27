/*
 * Loads pet definitions from an XML resource into petList, keyed by ID, once per run, and offers
 * lookups by ID or name. LoadConfig reads the PetList root. Each non-comment child gives a PetInfo
 * from its attributes, and its Tail and Eye child elements supply the tail and eye animation
 * names. ID lookups go through the dictionary. Name lookups scan it and return the first match in
 * enumeration order; when nothing matches they return string.Empty or null.
 */
using System.Collections.Generic;
using UnityEngine;

using System.Xml;

public static class PetListCofig
{
    public class PetInfo
    {
        public int ID;
        public string Name;
        public string Mesh;

        public int Money;
        public string Figure;
        public bool IsInDogHouse;
        public string InFormation;

        public string specialPart;


        public string mTailAnim;
        public string mEyeAnim;
    }


    public static Dictionary<int , PetInfo> petList = new Dictionary<int, PetInfo>();

    private static bool isload = false;
    public static void LoadConfig(string configFile)
    {
        // isload is set before parsing, so any later call returns immediately.
        if (isload)
        {
            return;
        }
        else
        {
            isload = true;
        }

        string textAsset = HelperTool.LoadTextAsset(configFile);
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(textAsset);
        XmlNode node = doc.SelectSingleNode("PetList");
        if (node.NodeType == XmlNodeType.Comment)
        {
            return;
        }
        XmlElement root = (XmlElement)node;
        XmlNodeList nodeList = root.ChildNodes;

        for (int i = 0; i < nodeList.Count; ++i)
        {
            if (nodeList[i].NodeType == XmlNodeType.Comment)
            {
                continue;
            }
            XmlElement element = (XmlElement)nodeList[i];
            PetInfo pet = new PetInfo();
            // A missing or non-numeric ID or Money becomes -1. IsInDogHouse stays true unless its
            // attribute parses as a bool.
            pet.ID = HelperTool.ParseInt(element.GetAttribute("ID"), -1);
            pet.Name = element.GetAttribute("name");
            pet.Mesh = element.GetAttribute("Mesh");

            pet.Money = HelperTool.ParseInt(element.GetAttribute("Money"), -1);
            pet.InFormation = element.GetAttribute("InFormation");
            pet.IsInDogHouse = HelperTool.ParseBool(element.GetAttribute("IsInDogHouse"), true);


            XmlNodeList childList = element.ChildNodes;
            for (int j = 0; j < childList.Count; ++j)
            {
                if (childList[j].NodeType == XmlNodeType.Comment)
                {
                    continue;
                }
                // Every other child must be an element; a text child fails this cast.
                XmlElement child = (XmlElement)childList[j];
                string name = child.Name;
                // A child that is neither Tail nor Eye is ignored; if a tag repeats, the last one
                // read wins.
                if (name == "Tail")
                {
                    pet.mTailAnim = child.GetAttribute("anim");
                }
                if (name == "Eye")
                {
                    pet.mEyeAnim = child.GetAttribute("anim");
                }
            }


            // Dictionary.Add throws on a repeated ID, so IDs must be unique, including pets that
            // fell back to -1.
            petList.Add(pet.ID, pet);
        }
    }

    public static string GetPetName(int ID)
    {
        // An unknown ID gives string.Empty instead of throwing.
        if (petList.ContainsKey(ID))
        {
            return petList[ID].Name;
        }
        else
        {
            return string.Empty;
        }
    }
    public static string GetMeshName(int ID)
    {
        if (petList.ContainsKey(ID))
        {
            return petList[ID].Mesh;
        }
        else
        {
            return string.Empty;
        }
    }
    public static string GetMeshName(string name)
    {
        // A linear scan with an exact, case-sensitive name comparison.
        System.Collections.Generic.Dictionary<int, PetInfo>.Enumerator enumerator = petList.GetEnumerator();

        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value.Name == name)
            {
                return enumerator.Current.Value.Mesh;
            }
        }
        return string.Empty;
    }

    public static PetInfo GetPetInfo(int ID)
    {
        // An unknown ID returns null.
        if (petList.ContainsKey(ID))
        {
            return petList[ID];
        }
        else
        {
            return null;
        }
    }
    public static PetInfo GetPetInfo(string name)
    {
        System.Collections.Generic.Dictionary<int, PetInfo>.Enumerator enumerator = petList.GetEnumerator();

        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value.Name == name)
            {
                return enumerator.Current.Value;
            }
        }
        return null;
    }
}
