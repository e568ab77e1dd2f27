// Stand-in for the parameters of a panel transition; vec is the local position the panel moves to.
using UnityEngine;

public class UIPanelTransitionParams
{
    public Vector3 vec;
}
