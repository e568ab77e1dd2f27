/*
 * Static Unity helpers shared across the game: loading Resources assets (text, XML rows, prefabs,
 * textures, audio clips), instantiating and parenting GameObjects, switching activity and layers
 * over hierarchies, parsing comma-separated config strings, formatting dates and timers,
 * screen-point raycasts, wiring UI buttons and dialogs, and calling into the Android activity.
 * Most methods stand alone. The two raycast methods share static fields that cache their result
 * for the current Time.frameCount, so repeated calls within one frame cast only once. The string
 * parsers all go through SplitterString, so they all split on ','. RayHitCompare orders the cached
 * multi-hit result nearest first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public static class HelperTool
{
    /// <summary>
    /// last_frame_all and all_hits cache GetHitObjectsByRaycastAll for one frame; last_frame, hit
    /// and did_hit do the same for GetHitObjectByRaycast. Both frame stamps start at 0.
    /// </summary>
    static int last_frame_all;
    static int last_frame;
    static UnityEngine.RaycastHit hit;
    static bool did_hit;
    static RaycastHit[] all_hits = new RaycastHit[0];
    /// <summary>
    /// One comparer instance is reused by every sort of the multi-hit list.
    /// </summary>
    static RayHitCompare rayhit_compare = new RayHitCompare();

    /// <summary>
    /// Returns true when child is parent itself or any ancestor of child is parent. It walks up the
    /// parent chain to the root. A null argument gives false.
    /// </summary>
    public static bool IsChild(Transform parent, Transform child)
    {
        if (parent == null || child == null)
        {
            return false;
        }

        while(child != null)
        {
            if (child == parent)
            {
                return true;
            }
            child = child.parent;
        }

        return false;
    }
	
	
	 // Loads a dictionary from the given resource asset
    public static Dictionary<string, string> LoadDictText(string path)
    {
        // The as-cast yields null when nothing is at the path or the asset is not a TextAsset; the
        // method then returns null instead of a dictionary.
        TextAsset bd = Resources.Load(path) as TextAsset;

        if (bd != null)
        {
            ByteReader reader = new ByteReader(bd);
            return reader.ReadDictionary();
        }
		return null;
    }
	
	public static GameObject AddPrefabToParent(GameObject Parent ,string path)
	{
		GameObject prefab = (GameObject)Resources.Load(path);
		if(prefab == null)
			return null;
	    return AddPrefabToParent(Parent, prefab);
	}
	
	 public static GameObject AddPrefabToParent(GameObject parent, GameObject prefab)
    {
        // The instance is created at the scene root. Only with a non-null parent is it attached
        // and its local position, rotation and scale reset, so it sits at the parent's origin with
        // the parent's orientation. The layer is copied onto the instance's root object only, not
        // onto its children. With a null parent the bare instance is returned.
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        if (go != null && parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
			go.layer = parent.layer;
        }

        return go;
    }
    /// <summary>
    /// Depth-first: obj is set first, then the method recurses into each direct child, so the whole
    /// subtree ends in the same state.
    /// </summary>
    public static void EnableGameObj(GameObject obj, bool isenable)
    {
        obj.SetActive(isenable);

        foreach (Transform t in obj.transform)
        {
          EnableGameObj(t.gameObject, isenable);
        }
    }
	
	/// <summary>
	/// Touches direct children only; obj itself and deeper descendants are left as they are.
	/// </summary>
	public static void EnableChildGameObj(GameObject obj, bool isenable)
    {
        foreach (Transform t in obj.transform)
        {
          t.gameObject.SetActive(isenable);
        }
    }
	
	public static void EnableOneObj(GameObject obj, bool isenable)
    {
        obj.SetActive(isenable);
    }

    public static void EnableGameObjWithChild(GameObject obj, bool isenable)
    {
        // Passing true includes inactive objects, and the result also contains obj itself, so
        // every object in the hierarchy is set; obj is then set once more.
        Component[] allChildren = obj.GetComponentsInChildren(typeof(Transform), true);
        foreach (Component i in allChildren)
        {
            i.gameObject.SetActive(isenable);
        }
        obj.SetActive(isenable);
    }

    /// <summary>
    /// Expects the month at characters 5–6 and the day at 8–9. For example, "03" and "07" give
    /// "7-Mar."; the leading zero of the day is lost in the int conversion. A month outside 1..12
    /// leaves only "day-".
    /// </summary>
    public static String ComputeEnglishBirth(String time)
    {
        int month = Convert.ToInt32(time.Substring(5, 2));
        int day = Convert.ToInt32(time.Substring(8, 2));
        String enBirthdDate = day+"-";
        switch (month)
        {
            case 1:
                enBirthdDate += "Jan.";
                break;
            case 2:
                enBirthdDate += "Feb.";
                break;
            case 3:
                enBirthdDate += "Mar.";
                break;
            case 4:
                enBirthdDate += "Apr.";
                break;
            case 5:
                enBirthdDate += "May.";
                break;
            case 6:
                enBirthdDate += "June.";
                break;
            case 7:
                enBirthdDate += "July.";
                break;
            case 8:
                enBirthdDate += "Aug.";
                break;
            case 9:
                enBirthdDate += "Sept.";
                break;
            case 10:
                enBirthdDate += "Oct.";
                break;
            case 11:
                enBirthdDate += "Nov.";
                break;
            case 12:
                enBirthdDate += "Dec.";
                break;
        }
        return enBirthdDate;
    }
    public static String ComputeChineseBirth(String time)
    {
        DateTime sourceTime;
        // TryParse uses the current culture. On success the result is month, month label, day and
        // day label joined from CatsGameDefines; unparseable text gives "Unknown".
        if (DateTime.TryParse(time,out sourceTime))
        {
            int month = sourceTime.Month;
            int day = sourceTime.Day;
            return month+CatsGameDefines.Attribute_Month_SHOW_Text+day+CatsGameDefines.Attribute_Data_SHOW_Text;
        }
		return "Unknown";
    }  
    // 配置表 resfile 中名为 rowname 的行
    public static List<System.Xml.XmlElement> LoadConfigRows(string resfile, string rowname)
    {
        List<System.Xml.XmlElement> rows = new List<System.Xml.XmlElement>();
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.XmlResolver = null;
        doc.LoadXml(LoadTextAsset(resfile));
        // Only direct children of the root element are checked, so matching rows nested deeper are
        // ignored; the cast assumes that matching nodes are elements.
        foreach (System.Xml.XmlNode node in doc.DocumentElement.ChildNodes)
        {
            if (node.Name == rowname)
                rows.Add((System.Xml.XmlElement)node);
        }
        return rows;
    }

    // 按照资源路径读取TextAsset文件 resfile 资源路径
    public static string LoadTextAsset(string resfile)
    {
        // A null or empty path returns null without logging; a missing asset is logged and then
        // returns null.
        if (string.IsNullOrEmpty(resfile))
        {
            return null;
        }

        TextAsset textasset = (TextAsset)Resources.Load(resfile);
        if (textasset == null)
        {
            Debuger.LogError("Text Asset not found : " + resfile);
            return null;
        }

        return textasset.text;
    }

    // 查找子对象中 资源路径为 name 的子对象
    public static Transform FindBone(GameObject parent, string name)
    {
        // Only string.Empty short-circuits. The search is case-insensitive over parent and all its
        // descendants, including inactive ones, and returns the first match in
        // GetComponentsInChildren order.
        if (name == string.Empty)
        {
            return parent.transform;
        }

        Component[] allChildren = parent.GetComponentsInChildren(typeof(Transform), true);
        foreach (Component i in allChildren)
        {
            if (i.name.ToLower() == name.ToLower())
            {
                return (Transform)i;
            }
        }

        return null;
    }

    // 按照资源路径直接创建纹理对象  resfile 纹理资源路径
    public static Texture2D CreateTexture2DRes(string resfile)
    {
        if (string.IsNullOrEmpty(resfile))
        {
            return null;
        }

        // Instantiate returns a copy of the loaded texture, so changes to the result leave the
        // resource asset untouched.
        return (Texture2D)UnityEngine.Object.Instantiate(Resources.Load(resfile));
    }

    // 创建盒碰撞器  resfile:碰撞盒资源路径
    public static BoxCollider NewBoxCollider(string resfile)
    {
        if (resfile == string.Empty)
        {
            return null;
        }

        // Instantiates a copy of the object loaded from the path; the cast requires that object to
        // be a BoxCollider.
        return (BoxCollider)UnityEngine.Object.Instantiate(Resources.Load(resfile));
    }

    // 如果物体上存在组件则得到组件否则创建
    public static T GetOrAddComponent<T>(GameObject obj) where T : Component
    {
        // A null obj is logged and gives null. Otherwise the existing T is returned, and a new one
        // is added only when none is present.
        if (obj == null)
        {
            Debuger.LogError("GetOrAddComponent, obj is null");
            return null;
        }
        T component = obj.GetComponent<T>();
        if (component == null)
        {
            return obj.AddComponent<T>();
        }
        return component;
    }

    // 按照资源路径创建游戏对象  resfile:预置资源路径
    public static GameObject NewGameObject(string resfile)
    {
        if (string.IsNullOrEmpty(resfile))
        {
            return null;
        }
        // The as-cast treats an asset that is not a GameObject the same as a missing one.
        GameObject prefablogo = Resources.Load(resfile) as GameObject;
        if (prefablogo == null)
        {
            Debuger.LogError("Instantiate obj : " + resfile + ", but not found");
            return null;
        }
        return (GameObject)UnityEngine.Object.Instantiate(prefablogo);
    }

    /// <summary>
    /// Instantiate a game object and add it to the scene
    /// </summary>

    static public GameObject NewGameObject(string resfile, Vector3 position)
    {
        if (resfile == string.Empty)
        {
            return null;
        }

        // Spawns at the given world position with no rotation and no parent.
        return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(resfile), position, Quaternion.identity);
    }

    // 创建游戏对象  resfile:预置资源路径 position 出生位置
    public static GameObject NewGameObject(string resfile, Vector3 position, Quaternion rotation)
    {
        if (resfile == string.Empty)
        {
            return null;
        }

        return (GameObject)UnityEngine.Object.Instantiate(Resources.Load(resfile), position, rotation);
    }

    // 加载音乐资源  resfile:音效资源路径
    public static AudioClip LoadAudioClip(string resfile)
    {
        if (resfile == string.Empty)
        {
            return null;
        }

        return (AudioClip)Resources.Load(resfile);
    }

    // 序列化ArrayList  str：待序列化字符串  isNumber：是否为数字
    public static ArrayList ParseArrayList(string str, bool isNumber)
    {
        // Each comma entry becomes a boxed int via int.Parse, which throws on non-numeric text, or
        // stays a string. "1,2,3" with isNumber gives three ints; an empty string splits into one
        // empty entry.
        ArrayList tmp_arraylist = new ArrayList();
        string[] tmp_string = SplitterString(str);
        for (int i = 0; i < tmp_string.Length; i++)
        {
            if (isNumber)
            {
                tmp_arraylist.Add(int.Parse(tmp_string[i]));
            }
            else
            {
                tmp_arraylist.Add(tmp_string[i].ToString());
            }
        }
        return tmp_arraylist;
    }

    // 序列化四元数串
    public static Quaternion ParseQuaternion(string str)
    {
        string[] tmp_string = SplitterString(str);
        if (tmp_string.Length < 3)
        {
            return Quaternion.identity;
        }
        // The three entries are Euler angles in degrees, so "0,0,0" is no rotation; fewer than
        // three entries gives identity.
        return Quaternion.Euler(float.Parse(tmp_string[0]), float.Parse(tmp_string[1]), float.Parse(tmp_string[2]));
    }

    // 序列化三维向量串
    public static Vector3 ParseVector3(string str)
    {
        string[] tmp_string = SplitterString(str);
        if (tmp_string.Length < 3)
        {
            return Vector3.zero;
        }
        // Entries beyond the third are ignored, so "1,2,3,4" gives (1,2,3).
        return new Vector3(float.Parse(tmp_string[0]), float.Parse(tmp_string[1]), float.Parse(tmp_string[2]));
    }

    // 序列化整数串  defValue 什么都没有时默认返回整型数 
    public static int ParseInt(string str, int defValue)
    {
        try
        {
            // Any exception, from null, text or an out-of-range value, returns defValue. "12"
            // gives 12 and "12a" gives defValue.
            return int.Parse(str);
        }
        catch
        {
            return defValue;
        }
    }
	
	 // 序列化浮点数串  defValue 什么都没有时默认返回浮点数 
    public static float ParseFloat(string str, float defValue)
    {
        try
        {
            // float.Parse uses the current culture's decimal separator.
            return float.Parse(str);
        }
        catch
        {
            return defValue;
        }
    }

    // 得到分解后的串
    public static string[] SplitterString(string str)
    {
        char[] tmp_splitter = { ',' };
        // No trimming and no removal of empties: "a,,b" gives three entries, the middle one empty.
        return str.Split(tmp_splitter);
    }
    
	// 所含的子串
	public static bool SplitterContainString(string str, string constain_str)
	{
		char[] tmp_splitter = {','};
		string[] tmp_string = str.Split(tmp_splitter);
		// Only whole entries match exactly: "ab,c" contains "c" but not "a".
		for (int i = 0; i < tmp_string.Length; i++)
		{
			if (tmp_string[i] == constain_str)
			{
				return true;
			}
		}
		return false;
	}
	
    // 序列化布尔型  str：带序列化原串  defValue:不能序列化的返回值
    public static bool ParseBool(string str, bool defValue)
    {
        try
        {
            // bool.Parse accepts "true" or "false" in any case, with surrounding whitespace;
            // anything else returns defValue.
            return bool.Parse(str);
        }
        catch
        {
            return defValue;
        }
    }

    //去掉路径中的指定字符串
    public static string DeletePartString(string fromstr, string deletstr)
    {
        // Removes every occurrence, not just the first.
        return fromstr.Replace(deletstr, string.Empty);
    }

    /// <summary>
    /// Builds a path from the nearest ancestor named "Null" down to the found object, e.g.
    /// "Null/body/head"; empty if the object is not found or has no such ancestor.
    /// </summary>
    public static string FillSkeletonPart(string skeleton)
    {
        string tmp_string = string.Empty;

        // GameObject.Find locates active objects only.
        GameObject tmp_obj = GameObject.Find(skeleton);
        if (tmp_obj == null)
        {
            return string.Empty;
        }
        //线索回溯
        bool isSucceed = ReturnPaths(ref tmp_string, tmp_obj);
        if (!isSucceed)
        {
            tmp_string = string.Empty;
        }
        else
        {
            // The path from ReturnPaths starts with "/", so the prefix yields "Null/...". If the
            // found object is itself named "Null", the result is just "Null".
            tmp_string = "Null" + tmp_string;
        }
        return tmp_string;
    }

    //线索回溯
    private static bool ReturnPaths(ref string str, GameObject pettarget)
    {
        // str must be empty on entry. Each step prepends "/" + name, so segments read from the top
        // down: for head under body under Null, str becomes "/head" and then "/body/head". The
        // loop stops at Null without adding it.
        GameObject parent = pettarget;
        GameObject child = parent;
        // Climbs parents until one is named "Null"; reaching the root without one fails.
        while (!child.name.Equals("Null"))
        {
            if (str == string.Empty)
            {
                str = "/" + child.name;
            }
            else
            {
                str = "/" + child.name + str;
            }
            parent = child;
            if (parent.transform.parent == null)
            {
                return false;
            }
            child = parent.transform.parent.gameObject;
        }
        return true;

    }

    // 设置游戏对象层 obj对象 layer层名
    public static void SetGameObjectLayer(GameObject obj, int layer)
    {
        // Applies to obj and all its descendants, inactive ones included.
        Component[] allChildren = obj.GetComponentsInChildren(typeof(Transform), true);
        foreach (Component i in allChildren)
        {
            i.gameObject.layer = layer;
        }
    }

    // 把子游戏对象放入到父游戏对象中  parent 父游戏对象  child 子游戏对象   强管理
    public static void PutGameObjectToParent(ref GameObject parent, ref GameObject child)
    {
        //记录父对象原始位置
        Vector3 old_position = parent.transform.position;
        // Setting Transform.parent keeps the child's world position and rotation, so the child
        // does not move; only its local values change.
        Quaternion old_rotation = parent.transform.rotation;
        //子对象设置为父对象
        child.transform.parent = parent.transform;
        //创建子对象时不影响父对象的初始位置loc
        parent.transform.position = old_position;
        parent.transform.rotation = old_rotation;
    }

    // 把子游戏对象放入到父游戏对象中
    public static void PutGameObjectToParent(GameObject parent, GameObject child)
    {
        // Forwards to the ref overload; the caller's own references are not changed.
        PutGameObjectToParent(ref parent, ref child);
    }

    // 把子游戏对象放入到父游戏对象中  强制绑定是本地化localpos 和 localrot相对于父类
    public static void PutGameObjectToParent(GameObject parent, GameObject child, Vector3 localPos, Quaternion localRot)
    {
        // Snaps the child to the given local pose. Its scale and layer are left unchanged.
        child.transform.parent = parent.transform;
        child.transform.localPosition = localPos;
        child.transform.localRotation = localRot;
    }

    //  强制绑定是本地化localpos 和 localrot相对于父类
    public static void PutGameObjectToParentWithPosition(GameObject parent, GameObject child, Vector3 localPos)
    {
        child.transform.parent = parent.transform;
		// The layer is copied to the child object only, not to its descendants; local rotation is
		// not set, so the child keeps its world rotation.
		child.layer = parent.layer;
        child.transform.localPosition = localPos;
    }

    // 播放音频资源  obj:附加于 soundName:音效名  volume:音量 loop:是否需要循环 ignoreListenerVolume是否忽略听者音量
    public static void PlaySound(GameObject obj, string soundName, float volume,
        bool loop, bool ignoreListenerVolume)
    {
        GameObject tmp_sound = null;
        try
        {
            // A temporary child named after the lowercased sound name is placed at obj's origin,
            // so the sound plays from obj's position.
            tmp_sound = new GameObject(soundName.ToLower());
            PutGameObjectToParent(obj, tmp_sound, Vector3.zero, Quaternion.identity);

            AudioSource tmp_src = (AudioSource)tmp_sound.AddComponent(typeof(AudioSource));
            // The clip path is GameDefines.audioPath, then "/", then the sound name.
            tmp_src.clip = LoadAudioClip(GameDefines.audioPath + "/" + soundName);
            tmp_src.loop = loop;
            tmp_src.volume = volume;
            tmp_src.ignoreListenerVolume = ignoreListenerVolume;
            // Logarithmic rolloff makes the volume fall with distance from the listener.
            tmp_src.rolloffMode = AudioRolloffMode.Logarithmic;
            tmp_src.Play();
            if (!loop)
            {
                // A one-shot sound is destroyed once its clip length has passed. Looping sources
                // stay until the caller removes them, for example by the lowercased name.
                UnityEngine.Object.Destroy(tmp_sound, tmp_src.clip.length);
            }
        }
        catch
        {
            // A sound that fails (e.g. no clip under that name) leaves no child behind.
            if (tmp_sound != null)
            {
                UnityEngine.Object.Destroy(tmp_sound);
            }
            Debuger.LogError("Failed to play sound: " + soundName);
        }
    }

    //是否点击多个碰撞体 
    public static RaycastHit[] GetHitObjectsByRaycastAll()
    {
        // Casts at most once per frame. Later calls in the same frame return the same cached array
        // instance, so changing its contents affects other callers in that frame.
        if (last_frame_all != Time.frameCount)
        {
            List<RaycastHit> all_list = new List<RaycastHit>();
            // A ClickRayDis of zero or less skips the cast, so the result is empty.
            if (newGameMain.instance.ClickRayDis > 0)
                all_list.AddRange(Physics.RaycastAll(UnityEngine.Camera.main.ScreenPointToRay(GameInput.mousePosition), newGameMain.instance.ClickRayDis));
			
            // RaycastAll does not order its hits, so they are sorted nearest first here.
            all_list.Sort(rayhit_compare);
            all_hits = all_list.ToArray();
            last_frame_all = Time.frameCount;
        }
        return all_hits;

    }
    //碰撞点的碰撞检测
    public static bool GetHitObjectByRaycast(out RaycastHit r_hit)
    {
        if (last_frame != Time.frameCount)
        {
            // The single hit and its success flag are cached per frame. r_hit receives the cached
            // hit, which is meaningful only when the method returns true.
            did_hit = Physics.Raycast(UnityEngine.Camera.main.ScreenPointToRay(GameInput.mousePosition), out hit, newGameMain.instance.ClickRayDis);
            last_frame = Time.frameCount;
        }

        r_hit = hit;

        return did_hit;
    }

    // 在子对象数组中查找名字为 name 的子对象
    public static Transform FindChildTransform(Transform[] children, string name)
    {
        // Exact, case-sensitive name match; the first match wins.
        foreach (Transform child in children)
        {
            if (child.name == name)
            {
                return child;
            }
        }

        return null;
    }
    
    // 在子对象中查找名字为 name 的子对象
	public static Transform FindChildTransform(GameObject parent, string name)
    {
        if (parent == null)
        {
            return null;
        }

        // Transform.FindChild looks up a name relative to parent's transform, where a
        // "/"-separated path reaches deeper. It is case-sensitive, unlike the search in
        // FindChildGameObject.
        return parent.transform.FindChild(name);
    }

    // 在子对象中查找名字为 name 的子对象  parent 查找的父对象
    public static GameObject FindChildGameObject(GameObject parent, string name)
    {
        if (parent == null)
        {
            return null;
        }

        return FindChildGameObject(ref parent, name);
    }
	
	
	// 在子对象中查找名字为 name 的子对象  parent 查找的父对象
    public static GameObject FindChildGameObject(ref GameObject parent, string name)
    {
        // An empty name returns parent. Otherwise the match is case-insensitive over parent and
        // all its descendants, including inactive ones, and the first one in traversal order wins.
        if (name == string.Empty)
        {
            return parent;
        }

        string tmp_name = name.ToLower();

        Component[] allChildren = parent.GetComponentsInChildren(typeof(Transform), true);
        foreach (Component i in allChildren)
        {
            if (i.gameObject.name.ToLower() == tmp_name)
            {
                return i.gameObject;
            }
        }

        return null;
    }
    //如果返回False 就需要跳出LoadingBar C#处理
    public static bool RightConnectionState()
    {
        // Gets the current Android activity through UnityPlayer and calls its Java boolean method
        // CheckConnection, so it needs an Android player whose activity defines that method.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        bool isRight = jo.Call<bool>("CheckConnection");

        return isRight;
    }
    // feedback
    public static void ShowFeedBack(string account)
    {
        // Uses the same activity lookup and invokes the activity's FeedBack method with the
        // account string; nothing is returned.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        //调用Java动态方法
        jo.Call("FeedBack", account);
    }

    public static void MeshCombine(GameObject obj)
    {
        // Without includeInactive, only active renderers are found. The first one becomes the
        // merge target, so at least one must exist; its mesh is cleared and the renderer enabled
        // before the rebuild.
        SkinnedMeshRenderer[] dogMesh = obj.GetComponentsInChildren<SkinnedMeshRenderer>();
        SkinnedMeshRenderer mainMesh = dogMesh[0];
        mainMesh.sharedMesh = null;
        mainMesh.enabled = true;


        List<CombineInstance> combineList = new List<CombineInstance>();
        List<Transform> combineBones = new List<Transform>();
        Material mainMaterial = null;


        // Starting at 1 skips the target. Renderers named dog_eye, dog_head or dog_other, names
        // containing "dress", and renderers with several materials stay separate and active.
        for (int i = 1; i < dogMesh.Length; i++)
        {
            SkinnedMeshRenderer skinmesh = dogMesh[i];

            if (skinmesh.name == "dog_eye" ||
                skinmesh.name == "dog_head" ||
                skinmesh.name == "dog_other" ||
                skinmesh.name.IndexOf("dress") > -1 ||
                skinmesh.materials.Length > 1 )
            {
                continue;
            }

            if (skinmesh.name == "dog_body")
            {
                // Reading .material returns an instance of the body material. If no dog_body
                // renderer is merged, mainMaterial stays null and the target gets a null material.
                mainMaterial = skinmesh.material;
            }
            // Bones are appended in the same order as the meshes, so the bone list follows the
            // merge order.
            foreach (Transform bone in skinmesh.bones)
            {
                combineBones.Add(bone);
            }
            CombineInstance ci = new CombineInstance();
            ci.mesh = skinmesh.sharedMesh;
            ci.transform = skinmesh.transform.localToWorldMatrix;
            combineList.Add(ci);
            // Each merged source is hidden so it is not drawn alongside the combined mesh.
            skinmesh.gameObject.SetActive(false);
        }



        mainMesh.sharedMesh = new Mesh();
        // true merges everything into one submesh, so a single material covers the whole result.
        mainMesh.sharedMesh.CombineMeshes(combineList.ToArray(), true, false);
        mainMesh.bones = combineBones.ToArray();
        mainMesh.material = mainMaterial;

    }

    public static string [] StringSplit(string s , char p)
    {
       // Consecutive separators produce no empty entries: "a,,b" split on ',' gives "a" and "b".
       return s.Split( new char[] { p }, StringSplitOptions.RemoveEmptyEntries);
    }
    public static List<string> StringSplitReturnList(string s , char p)
    {
        return new List<string>(StringSplit(s , p));
    }
    public static Dictionary<string , string> StringSplitReturnDic(string s , char pairSeparator , char keyValueSeparator)
    {
        Dictionary<string, string> result = new Dictionary<string, string>();
        // For example, "a=1;b=2" with ';' and '=' gives a→1 and b→2. Every pair needs both a key
        // and a value, and Dictionary.Add throws on a repeated key.
        foreach(string single in StringSplit(s , pairSeparator))
        {
            string [] keyValue = StringSplit(single , keyValueSeparator );
            result.Add(keyValue[0] , keyValue[1]);
        }

        return result;
    }

    public static void MakePicture(string str, byte[] data)
    {
        try
        {
            // Creates the file or overwrites it; failures are only logged.
            System.IO.File.WriteAllBytes(str, data);
        }
        catch (System.Exception e)
        {
            Debuger.Log(e.Message);
        }
    }


    public static void ActiveAllFloorTransfomrm(Transform transf)
    {
        // transf must be non-null. The loop activates it and every ancestor up to the root, so the
        // object ends up active in the hierarchy.
        do
        {
            transf.gameObject.SetActive(true);
            transf = transf.parent;

        } while (transf != null);
    }

    //从string 里取出rare等级
    public static string GetDogRareLevel(int rareLevel)
    {
        // rareLevel is a zero-based index into the '|'-separated entries of
        // CatsGameDefines.CatRareLevel.
        string[] lvbuffer = CatsGameDefines.CatRareLevel.Split(new char[] { '|' });
        if (lvbuffer[rareLevel] != null)
        {
            return lvbuffer[rareLevel];
        }
        else
        {
            Debug.LogError("i guess the rareLevel outof bouds");
            return null;
        }
    }
    public static Texture GetTextureInPath(string path)
    {
		if(string.IsNullOrEmpty(path)) return null;
        // Returns null when nothing is at the path or the asset is not a Texture.
        return	Resources.Load(path, typeof(Texture)) as Texture;
    }
    public static Vector2[] ItemPosInAlignment(Vector2 oriValue ,Vector2 AlignValue , int num , float width = 0 , float height = 0 , Alignment alignment = Alignment.HORIZONTAL)
    {
        // Positions are centred on AlignValue along the chosen axis, and the other coordinate
        // comes from oriValue. With num 3, width 10, AlignValue.x 0 and HORIZONTAL, startx = 0 -
        // 10*2/2 = -10, giving x values -10, 0 and 10. Zeroing height or width keeps the steps on
        // one axis; BOTHHORANDVER steps diagonally.
        Vector2[] result = new Vector2[num];
        Vector2 start_pos = Vector2.zero;
        float startx = AlignValue.x - width*(num-1)/2;
        float starty = AlignValue.y - height*(num-1) /2;
        if(alignment == Alignment.HORIZONTAL)
        {
            start_pos = new Vector2(startx , oriValue.y);
            height = 0;
        }
        else if(alignment == Alignment.VERTICAL)
        {
            start_pos = new Vector2(oriValue.x ,starty);
            width = 0;
        }
        else if(alignment == Alignment.BOTHHORANDVER)
        {
            start_pos = new Vector2(startx ,starty);
        }


        // With num 0 the array is empty and no start point is written.
        if(result.Length!=0)
            result[0] = start_pos;
        for(int i = 1 ; i < num ; i++)
        {
            result[i] = start_pos + new Vector2(i * width , i * height);
        }

        return result;

    }
    public enum Alignment
    {
        HORIZONTAL ,
        VERTICAL,
        BOTHHORANDVER
    }

    public enum TimeDisplayFormat
    {
        HOURS,
        MINUTES,
        SECOND
    }

    public static string TimeDisplay(TimeSpan span,TimeDisplayFormat format)
    {
        // Negative spans are clamped, so the display never shows a negative time.
        if (span < TimeSpan.Zero)
            span = TimeSpan.Zero;


        string time = string.Empty;
        switch (format)
        {
            case TimeDisplayFormat.HOURS:
                // Total hours are used, so days do not roll over: 1 day 2 h 3 min 4 s gives
                // "26:03:04". d2 pads to at least two digits and allows more.
                time = string.Format("{0:d2}:{1:d2}:{2:d2}" , (int)span.TotalHours , span.Minutes , span.Seconds);
                break;
            case TimeDisplayFormat.MINUTES:
                // For example, 3725 seconds gives "62:05".
                time = string.Format("{0:d2}:{1:d2}" , (int)span.TotalMinutes , span.Seconds);
                break;
            case TimeDisplayFormat.SECOND:
                time = string.Format("{0:d2}" , (int)span.TotalSeconds);
                break;
        }

        return time;
    }

    //set text框
    public static void SetButtonText(string btn, string text)
    {
        GameObject btn_go = GameObject.Find(btn);
        if (btn_go != null)
        {
            // UIButton is preferred, and UIStateToggleBtn is tried only when there is none;
            // nothing happens if the object is not found.
            UIButton plain_btn = btn_go.GetComponent<UIButton>();
            if (plain_btn != null)
			{
				plain_btn.Text = text;
			}
			else
			{
	            UIStateToggleBtn toggle_btn = btn_go.GetComponent<UIStateToggleBtn>();
	
	            if (toggle_btn != null)
	            {
	                toggle_btn.Text = text;
	            }
			}
        }
    }

    //set button click method 
    public static void SetButtonMethodInScript(string button_name, string method, MonoBehaviour script, string btn_text = "")
    {
        if (GameObject.Find(button_name) == null)
        {
            return;
        }
        // The object is looked up by name a second time here to fetch its UIButton.
        UIButton btn = GameObject.Find(button_name).GetComponent<UIButton>();
        if (btn == null)
        {
            return;
        }
        SetButtonMethodInScript(btn, method, script, btn_text);

    }
    public static void SetButtonMethodInScript(UIButton btn, string method, MonoBehaviour script, string btn_text = "")
    {
        
        if (btn == null)
        {
            return;
        }
        // Stores the target script and the method name on the button. An empty btn_text leaves the
        // existing label.
        btn.scriptWithMethodToInvoke = script;
        btn.methodToInvoke = method;
        if (btn_text.Length > 0)
        {
            btn.Text = btn_text;
        }
    }
    
    public static void ShowDialog(string text, UINoteWindow.UINoteDelegate action,UINoteWindow.UINoteStyle style = UINoteWindow.UINoteStyle.Two_Button)
    {
		 // The fields are written on the singleton itself, and that same instance is then queued,
		 // so each call overwrites text, callback and style on one shared object.
		 UINoteWindow win =  UINoteWindow.instance;
		
        win.note1 = text;
        win.UINoteWindowComFirmDele = action;
        win.uinote_style = style;
        UINoteWindow.instance.AddOneShowToNoteList(win);
    }
}


public class RayHitCompare : IComparer<RaycastHit>
{
    public RayHitCompare()
    {
    }

    /// <summary>
    /// Sorts by ascending distance, so the nearest hit comes first.
    /// </summary>
    public int Compare(RaycastHit ray_a, RaycastHit ray_b)
    {
        if (ray_a.distance == ray_b.distance)
        {
            return 0;
        }
        else if (ray_a.distance > ray_b.distance)
        {
            return 1;
        }
        else
        {
            return -1;
        }
    }
}
