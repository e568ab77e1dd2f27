/*
 * Static Unity helpers that switch a GameObject tree active or inactive, switch the BoxColliders
 * under an object on or off, and load a resource from a joined path.
 */
using System;

namespace SolroTor
{
    public sealed class SolroTorTool
    {
        //================================================================
        //激活物件
        //================================================================
        public static void Active(UnityEngine.Component component, Boolean to_active)
        {
            if (null == component)
            {
                return;
            }
            // Only forwards to the GameObject overload, so a null component and a null object both
            // return early.
            Active(component.gameObject, to_active);
        }

        //================================================================
        //激活物件
        //================================================================
        public static void Active(UnityEngine.GameObject go, Boolean to_active)
        {
            if (null == go)
            {
                return;
            }
            int _child_count = go.transform.childCount;
            // Children are handled before their parent, so the subtree is walked depth-first and
            // the root changes last.
            for (int i = 0; i < _child_count; ++i)
            {
                UnityEngine.Transform child = go.transform.GetChild(i);
                Active(child.gameObject, to_active);
            }
            if (go.active != to_active)
            {
                go.active = to_active;
            }
        }

        //================================================================
        //激活碰撞器
        //================================================================
        public static void Dis_EnableBoxCollider(UnityEngine.GameObject param_Obj, bool Show_hide, bool Include_Self = false)
        {
            if (param_Obj == null)
                return;

            // Without includeInactive this list holds only colliders on active objects, and it
            // includes param_Obj's own collider as well.
            UnityEngine.BoxCollider[] col = param_Obj.GetComponentsInChildren<UnityEngine.BoxCollider>();
            foreach (UnityEngine.BoxCollider C in col)
            {
                // A collider with all three size components at zero is disabled whatever Show_hide
                // asks for.
                if (C.size.x == 0 && C.size.y == 0 && C.size.z == 0)
                {
                    C.enabled = false;
                    continue;
                }
                if (C == null)
                    continue;
                C.enabled = Show_hide;
            }
            if (Include_Self)
            {
                // This applies Show_hide to the object's own collider again, even one disabled
                // above for having zero size.
                UnityEngine.BoxCollider selfCollider = param_Obj.GetComponent<UnityEngine.BoxCollider>();
                if (null == selfCollider)
                    return;

                selfCollider.enabled = Show_hide;
            }
        }

        //================================================================
        //资源 加载
        //================================================================
        public static void LoadPerfab(String param_name, String param_path = "")
        {
            // No separator is added: name "Hero" with path "Chars/" gives "Chars/Hero", so
            // param_path needs its own trailing slash.
            String param_real_path = param_path + param_name;
            UnityEngine.Resources.Load(param_real_path);
        }
    }
}
