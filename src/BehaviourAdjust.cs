/*
 * Turns the pet's parent transform toward the furniture interaction target when the behaviour
 * starts. Create builds a new instance wired to the owner's components, and Update returns false
 * whatever the start flag holds.
 */
using UnityEngine;
using System.Xml;

/// <summary>
/// 调整对齐
/// </summary>
public class BehaviourAdjust : BehaviourInterface
{
    public Vector3 mTargetPosition;
    public AllPetManager petManager;
    public Animation mOwnerAnim;
    public Transform mRootBone;
    public Transform mOwnerTrans;
    public Transform mParentTrans;
    public bool mIsStartState;
    public void LoadXML(XmlElement element)
    {
    
    }
    public void LoadAnimList(XmlElement element)
    {
    }

    public void Start(GameObject owner)
    {
        mTargetPosition = petManager.mFurniInterInfo.target_point;
        // Uses the parent's own height so LookAt turns only about the vertical axis; a target of
        // (3,5,4) with the parent at y 0 gives (3,0,4), so there is no tilt.
        Vector3 tForword = new Vector3(mTargetPosition.x, mParentTrans.position.y, mTargetPosition.z);
        mParentTrans.LookAt(tForword);
    }
    public bool Update(GameObject owner)
    {
        if (mIsStartState)
            return false;
        return false;
    }
    public void LateUpdate(GameObject owner)
    {
    
    }
    public void End(GameObject owner)
    {
        
    }
    public void SendMessage(StateMessageData data)
    {
    }
    public void SetVales(InstructionData data)
    {
    }
    public void SetPathInfo(bool flag)
    {
    }
    public void SetStartInfo(bool flag)
    {
        mIsStartState = flag;
    }
    /// <summary>
    /// Start depends on the fields set here, so the owner needs an AllPetManager component and a
    /// parent transform.
    /// </summary>
    public BehaviourInterface Create(GameObject owner)
    {
        BehaviourAdjust behaviour   = new BehaviourAdjust();
        behaviour.petManager        = (AllPetManager)owner.GetComponent("AllPetManager");
        behaviour.mOwnerAnim        = owner.animation;
        behaviour.mOwnerTrans       = owner.transform;
        behaviour.mRootBone         = owner.transform.Find("Null/Bip01");
        behaviour.mParentTrans      = owner.transform.parent;
        return behaviour;
    }
}
