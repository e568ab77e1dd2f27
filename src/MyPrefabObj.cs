using UnityEngine;

/// <summary>
/// 预制体引用: a prefab set in the inspector, copied on demand.
/// </summary>
[System.Serializable]
public class MyPrefabObj
{
    public GameObject Prefab;

    public GameObject InstantiatePrefab()
    {
        return (GameObject)Object.Instantiate(Prefab);
    }
}
