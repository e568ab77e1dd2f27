/*
 * AutoHangCube is a notice loaded from a prefab. It hangs under a parent, shows text, and destroys
 * itself after DismissSec seconds or when clicked. The other two classes are empty MonoBehaviour
 * bases.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CalneTia.MiniJSON;

public class MPackMonoBehaviour : MonoBehaviour
{
   
}

public class AutoHangCube : MonoBehaviour
{
    public bool IsClear;
    
    public SpriteText Note;

    public Vector3 ViaPosi;

    public float DismissSec;

    public static AutoHangCube NewCube()
    {
        GameObject obj = HelperTool.NewGameObject("New Prefab/public/AutoHangCube");
        return obj.GetComponent<AutoHangCube>();
    }

    public void ShowCube(Transform parent,string note)
    {
        // Stopping the timer first restarts it on each show, so showing again 2 s into a 3 s wait
        // gives a fresh 3 s.
        StopCoroutine("AutoHideBar");
        transform.parent = parent;
        transform.localPosition = ViaPosi;
        if (Note != null) Note.Text = note;
        StartCoroutine("AutoHideBar");
    }

    IEnumerator AutoHideBar()
    {
        yield return new WaitForSeconds(DismissSec);
        Clear();
    }

    public virtual void Clear()
    {
        StopCoroutine("AutoHideBar");
        Destroy(this.gameObject);
        IsClear = true;
    }

    public virtual void OnClick(UIButton btn)
    {
        Clear();
    }
}

public class BaseShowObj : MonoBehaviour
{
   
}
