/*
 * Drives one pet in the scene. ChangePetState sets curState, puts a short action word in
 * CurrentSMState and picks the walk or idle animation. Update then walks the pet toward the object
 * named basin until it is close enough to eat or drink. Friend interactions turn the model toward
 * mFriendTargDog and play whatever animation name was put in mFriendInteractName beforehand.
 * Pregnancy markers and wash foam are prefabs parented under the model, each held in one field, so
 * a new one always replaces the old.
 */
using UnityEngine;
using LaserFrameWork;
using protocol;

/// <summary>
/// 场景中一只宠物的控制：状态、走向食盆水盆、和好友宠物互动、洗澡效果、怀孕标记、换装。
/// 挂在宠物模型上，模型的父对象是宠物的控制点（位置）。
/// </summary>
public class AllPetManager : MonoBehaviour
{
    public enum _PET_STATE
    {
        PET_AI,
        PET_STAND,
        PET_MOVETO_FOOD,
        PET_MOVETO_WATER,
        PET_FRIEDN_IDLE,
        PET_FRIEDN_INTERACT_IDLE,
    }

    public enum WASH_EFFECT
    {
        CLEAN_LOW,
        CLEAN_MIDDLE,
        CLEAN_HIGH,
        CLEAN_STOP,
    }

    //走向食盆的速度和停下的距离
    const float MOVE_SPEED = 2f;
    /// <summary>
    /// Arrival radius in world units. With MOVE_SPEED 2, a pet that starts 5 units from the basin
    /// walks 4 units, about 2 seconds, before it stops.
    /// </summary>
    const float ARRIVE_DISTANCE = 1f;

    public int user_id;
    public int dog_id;
    public int dog_itemid;

    public _PET_STATE curState = _PET_STATE.PET_AI;
    //当前动作的名字：吃 "eat"，喝 "drink" …
    public string CurrentSMState = string.Empty;
    //换装
    public PetAvatar alteravatar;

    //和好友宠物的互动
    public GameObject mFriendTargDog;
    public AllPetManager mFriendTargDogManager;
    public string mFriendInteractName = string.Empty;
    public bool mCanFriendInter = true;
    public bool mIsInFriendInteract;
    public bool mIsLeaveFriendInteract;

    //洗澡
    public bool IsWashing;
    GameObject mWashEffectObj;
    GameObject mPregnantObj;

    void Awake()
    {
        // Awake runs before any Start, so alteravatar already exists when other scripts first ask
        // the pet to change clothes.
        alteravatar = new PetAvatar(gameObject, this);
    }

    void Update()
    {
        if (curState != _PET_STATE.PET_MOVETO_FOOD && curState != _PET_STATE.PET_MOVETO_WATER)
            return;
        // Once arrival has set eat or drink, this stops Update from moving the pet or replaying
        // the animation every frame.
        if (CurrentSMState == "eat" || CurrentSMState == "drink")
            return;

        // 走到食盆（basin）旁边后开始吃或喝
        Transform mover = transform.parent != null ? transform.parent : transform;
        // The basin is looked up by name every frame. When no basin exists, the pet counts as
        // arrived at once and starts eating or drinking where it stands.
        GameObject basin = GameObject.Find("basin");
        if (basin != null && Vector3.Distance(mover.position, basin.transform.position) > ARRIVE_DISTANCE)
        {
            // Moves the parent control point so the model follows, or the model itself when it has
            // no parent. Multiplying by deltaTime keeps the pace the same at any frame rate.
            mover.position = mover.position + (basin.transform.position - mover.position).normalized * MOVE_SPEED * Time.deltaTime;
            return;
        }
        CurrentSMState = curState == _PET_STATE.PET_MOVETO_FOOD ? "eat" : "drink";
        PlayAnim("golden_stand_idle");
    }

    void PlayAnim(string animname)
    {
        // A pet without an Animation component, or a call with an empty name, skips the crossfade
        // without error.
        if (animation != null && !string.IsNullOrEmpty(animname))
            AnimationManager.Instance.CrossFade(animation, animname);
    }

    public void ChangePetState(_PET_STATE state)
    {
        curState = state;
        switch (state)
        {
            case _PET_STATE.PET_MOVETO_FOOD:
            case _PET_STATE.PET_MOVETO_WATER:
                CurrentSMState = "move";
                PlayAnim("golden_move_walk");
                break;
            case _PET_STATE.PET_STAND:
            case _PET_STATE.PET_FRIEDN_IDLE:
            case _PET_STATE.PET_FRIEDN_INTERACT_IDLE:
                CurrentSMState = "stand";
                PlayAnim("golden_stand_idle");
                break;
            default:
                CurrentSMState = "ai";
                PlayAnim("golden_stand_idle");
                break;
        }
    }

    //面向对方宠物，播放互动动作 mFriendInteractName
    void StartFriendInteract(string statename)
    {
        // mFriendInteractName must already be set, because it, and not statename, is the animation
        // that plays.
        CurrentSMState = statename;
        if (mFriendTargDog != null)
            transform.LookAt(mFriendTargDog.transform);
        PlayAnim(mFriendInteractName);
    }

    //普通互动
    public void ChangeNomalInteract()
    {
        StartFriendInteract("interact");
    }

    //繁殖互动
    public void ChangeXXOOState()
    {
        StartFriendInteract("xxoo");
    }

    //怀孕标记：gender 2 母，其他公
    public void CreatePregnantState(int gender)
    {
        // Clearing first keeps at most one marker. EDS_Female gets the female prefab, and every
        // other value gets the male one.
        DestroyPregnantState();
        mPregnantObj = HelperTool.NewGameObject(gender == (int)EnumDogSex.EDS_Female ? "New Prefab/Pregnant/pregnant_female" : "New Prefab/Pregnant/pregnant_male");
        if (mPregnantObj != null)
            HelperTool.PutGameObjectToParent(gameObject, mPregnantObj);
    }

    public void DestroyPregnantState()
    {
        if (mPregnantObj != null)
            Destroy(mPregnantObj);
        mPregnantObj = null;
    }

    //删除整个宠物（连同控制点）
    public void DestoryPetObject()
    {
        // Destroying the parent takes the control point and this model with it.
        Destroy(transform.parent != null ? transform.parent.gameObject : gameObject);
    }

    //洗澡泡沫效果，CLEAN_STOP 时洗澡结束
    public void ChangeWashEffect(WASH_EFFECT effect)
    {
        if (mWashEffectObj != null)
            Destroy(mWashEffectObj);
        mWashEffectObj = null;
        // Every value except CLEAN_STOP counts as washing. The old foam is removed first in every
        // case.
        IsWashing = effect != WASH_EFFECT.CLEAN_STOP;
        if (!IsWashing)
            return;
        // The prefab name is the enum name in lower case, so CLEAN_MIDDLE loads New
        // Prefab/Wash/clean_middle.
        mWashEffectObj = HelperTool.NewGameObject("New Prefab/Wash/" + effect.ToString().ToLower());
        if (mWashEffectObj != null)
            HelperTool.PutGameObjectToParent(gameObject, mWashEffectObj);
    }
}
