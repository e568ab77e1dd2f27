/*
 * Drives one pet dog through approaching a partner dog and playing a paired interaction: it turns
 * to face the partner, walks or runs up to it, waits for the partner to be ready, then plays a
 * configured list of animations and ends. Update advances a state machine on mCurState each frame
 * and returns false once the interaction ends or the partner drops out. ChangeState starts each
 * state's animation and resets the state timer. LateUpdate works with the turn states: while a
 * turn clip plays it tracks the root bone, and when the follow-up walk starts it bakes the clip's
 * turn and drift into the parent transform. Create wires the scene references from the owner, and
 * Start must run before Update so the partner dog is known.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class BehaviourFriendDog : BehaviourInterface
{
	/// <summary>
	/// States of the approach and interaction machine; UpdateState switches on the current one and
	/// ChangeState sets up each one's animation. STATE_LEFT and STATE_RIGHT strafe sideways around
	/// the partner.
	/// </summary>
	public enum INTERACT_STATE_DOG
	{
		STATE_MOVE = 0,
        STATE_DIRECTION,
		STATE_IDLE,
		STATE_FORWARD,
		STATE_BACK,
		STATE_LEFT,
		STATE_RIGHT,
		STATE_INTERATER,
        STATE_TURN_SIXTY,
        STATE_TURN_WALK,
        STATE_TURN_THIRTY,
        STATE_TURN_PRO,
        STATE_TURN_BACK,
        STATE_READY_INT,
	}

    /// <summary>
    /// Starts as STATE_IDLE and is written only at the end of ChangeState, so inside ChangeState's
    /// switch it still holds the previous state.
    /// </summary>
    INTERACT_STATE_DOG mCurState = INTERACT_STATE_DOG.STATE_IDLE;
    INTERACT_STATE_DOG mLastState;
    /// <summary>
    /// State that STATE_TURN_PRO hands over to once its pre-rotation is done; STATE_DIRECTION
    /// chooses it from the angle to the partner.
    /// </summary>
    INTERACT_STATE_DOG mNeedTurnState;

    //相对位移地面位置（玩家位置）
    Vector3 mInteractPos;

    //动作
    ArrayList mCurrentAnimList;
    string mActionName;
    int mInteractTime;
    int mCurentIndex;
    /// <summary>
    /// Seconds spent on the current action cell in STATE_INTERATER, compared against clip length
    /// times loop count.
    /// </summary>
    float mCurrentTime;
    /// <summary>
    /// Clip name and loop count of the current action cell; together they set how long
    /// STATE_INTERATER stays on that cell.
    /// </summary>
    string mCurrenAnim;
    int mCurrenAnimTime;
    /// <summary>
    /// Turn direction, +1 or -1, from the sign of a cross product's y. +1 goes with a positive
    /// Rotate about y, which turns toward a partner on the right, and it picks the right-hand turn
    /// clips.
    /// </summary>
    float mTurnFlag;

    /// <summary>
    /// Name of the turn clip in play, or null; while that clip plays LateUpdate keeps sampling the
    /// root bone. STATE_DIRECTION clears it before each new turn.
    /// </summary>
    string mCurrentTurnState;

    /// <summary>
    /// Set when a turn clip starts and cleared by LateUpdate once the walk clip is playing, so each
    /// turn is applied to the parent once.
    /// </summary>
    bool mNeedPlace;
    /// <summary>
    /// Seconds since the last ChangeState; turn states compare it with their clip length and
    /// STATE_TURN_WALK caps itself at 0.2s with it.
    /// </summary>
    float mStateTime;

    //记录转向60°前的位置
    Vector3 mRootPosition;
    /// <summary>
    /// Degrees the turn clip covers (30, 70 or 135), which LateUpdate adds to the parent when the
    /// walk starts.
    /// </summary>
    float mTurnAngle;
    float mTotalTurn;

    //已经完成旋转角度
    float mCurrentProTurn;

    // 控制DogBaby的组件
	public AllPetManager targetManager;
    /// <summary>
    /// Manager of the dog this behaviour moves; its flags (mIsMove, mCanLookAt, mCanFriendInter,
    /// mIsLeaveFriendInteract) are how progress is reported outward.
    /// </summary>
    public AllPetManager petManager;
    public Animation mOwnerAnim;
    public Transform mOwnerTrans;
    public Transform mParentTransform;
    /// <summary>
    /// Root bone found at Null/Bip01 under the owner; its world position measures how far a turn
    /// clip has shifted the body.
    /// </summary>
    public Transform mRootBoneTransform;

    /// <summary>
    /// Takes the partner from the manager, disables look-at, enters STATE_IDLE and caches the
    /// partner's manager.
    /// </summary>
    public void Start( GameObject owner)
    {
        mInteractTime = GameDefines.interactAnimTime + 1;
        // If no partner is set here, UpdateState does nothing each frame and keeps returning true.
        mTargetDog = petManager.mFriendTargDog;
        mLastStateName = petManager.MachineLastName;
       
        petManager.mCanLookAt = false;

        // STATE_IDLE decides on the first Update whether to turn, move or interact straight away.
        ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
        mHeight = mParentTransform.position.y;
		
		// targetManager is looked up after ChangeState, which works because STATE_IDLE's setup
		// never touches it; only the READY_INT branch of UpdateState reads it.
		targetManager = mTargetDog.GetComponent("AllPetManager") as AllPetManager;
    }

    bool mIsStartState;
    /// <summary>
    /// Runs after animation each frame: tracks the root bone through a turn clip, then moves the
    /// parent to where the clip left the body, and every sixth frame strips pitch and roll from the
    /// parent.
    /// </summary>
    public void LateUpdate(GameObject owner)
    {
		
        // While the turn clip plays, keep the latest root bone position, so when the clip ends
        // this holds its final pose.
        if (mCurrentTurnState != null && mOwnerAnim.IsPlaying(mCurrentTurnState))
        {
            mRootPosition = mRootBoneTransform.position;
        }
        else if (mNeedPlace && mOwnerAnim.IsPlaying("golden_move_walk"))
        {
            mNeedPlace = false;
            // Rotates the parent by the angle the clip turned, in the clip's direction; e.g. a 70°
            // right turn (mTurnFlag +1) adds +70 to the parent's yaw.
            if (mTurnAngle == 70)
            {
                mParentTransform.Rotate(0f, 70 * mTurnFlag, 0f);
            }
            else if (mTurnAngle == 135)
            {
                mParentTransform.Rotate(0f, 135 * mTurnFlag, 0f);
            }
            else
            {
                mParentTransform.Rotate(0f, 30 * mTurnFlag, 0f);
            }
            // Drift is measured after the parent rotation, because rotating the parent can also
            // move the root bone in world space; only horizontal drift counts.
            Vector3 drift = mRootBoneTransform.position - mRootPosition;
            drift.y = 0;
            // A drift beyond Pos_Limit is dropped, and this early return also skips the
            // mFrameCount step for this frame.
            if (Vector3.Magnitude(drift) > CatsGameDefines.Pos_Limit)
            {
                return;
            }
            // The horizontal drift goes to SubExterTransfor together with the parent transform.
            LaserFrameWork.TransformManager.Instance.SubExterTransfor(mParentTransform, drift);
        }

        // mFrameCount counts 1 to 6 and resets at 6, so the flattening below runs every sixth
        // frame.
        ++mFrameCount;
        if (mFrameCount > 5)
        {
            mFrameCount = 0;
            // Keeps only yaw, removing any pitch or roll picked up from LookAt or the turn math.
            mParentTransform.eulerAngles = new Vector3(0f, mParentTransform.rotation.eulerAngles.y, 0f);
        }
   }

    //检测管线状态进行切换
    public bool Update(GameObject owner)
    {

        // Returns false when the action list is finished or the partner has left; true otherwise,
        // including while the partner is null.
        return UpdateState(owner);
    }
    float mHeight;

    int mFrameCount = 0;

    /// <summary>
    /// Clears the action list and turns off the move and look-at flags; the overlay objects made in
    /// STATE_INTERATER are left as they are.
    /// </summary>
    public void End(GameObject owner)
    {
        mCurrentAnimList = null;
        petManager.mIsMove = false;

        petManager.mCanLookAt = false;
    }
    /// <summary>
    /// Empty body; the XML element is ignored.
    /// </summary>
    public void LoadXML(XmlElement element)
    {

    }
    /// <summary>
    /// Empty body; the instruction data is ignored.
    /// </summary>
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


    public void SendMessage(StateMessageData data)
    {

    }

	
    /// <summary>
    /// Enters a state: clears look-at and the state timer, sets up and starts that state's clip on
    /// layer 0, and records the new state last. Turn and one-shot clips use PlayAnimation with
    /// StopSameLayer so they cut in at once; locomotion clips loop and blend in with a 0.1s
    /// CrossFade.
    /// </summary>
    void ChangeState(INTERACT_STATE_DOG state, GameObject owner)
    {
        
        petManager.mCanLookAt = false;
        mStateTime = 0.0f;
        switch (state)
        {
            // Turn states set mTurnAngle and mNeedPlace so LateUpdate can add the clip's rotation
            // to the parent once the walk starts.
            case INTERACT_STATE_DOG.STATE_TURN_THIRTY:
                mTurnAngle = 30;
                mNeedPlace = true;

                //正30度
                if (mTurnFlag == -1)
                {
                    mCurrentTurnState = "golden_turn_30_left";
                    mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
                    mOwnerAnim[mCurrentTurnState].layer = 0;
                    LaserFrameWork.AnimationManager.Instance.PlayAnimation(mOwnerAnim, mCurrentTurnState, PlayMode.StopSameLayer);

                }
                else
                {
                    mCurrentTurnState = "golden_turn_30_right";
                    mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
                    mOwnerAnim[mCurrentTurnState].layer = 0;
                    LaserFrameWork.AnimationManager.Instance.PlayAnimation(mOwnerAnim, mCurrentTurnState, PlayMode.StopSameLayer);
                }
                break;

            // TURN_PRO does its rotating in UpdateState; the idle clip plays once meanwhile.
            case INTERACT_STATE_DOG.STATE_TURN_PRO:
                mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Once;
                mOwnerAnim["golden_stand_idle"].layer = 0;
                LaserFrameWork.AnimationManager.Instance.PlayAnimation(mOwnerAnim, "golden_stand_idle", PlayMode.StopSameLayer);
                break;

            case INTERACT_STATE_DOG.STATE_TURN_BACK:

                // The 180 clip is paired with 135° here, and LateUpdate rotates the parent by that
                // 135.
                mTurnAngle = 135;
                mNeedPlace = true;

                //反向转动
                if (mTurnFlag == -1)
                {
                    mCurrentTurnState = "golden_turn_180_left";
                    mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
                    mOwnerAnim[mCurrentTurnState].layer = 0;
                    LaserFrameWork.AnimationManager.Instance.PlayAnimation(mOwnerAnim, mCurrentTurnState, PlayMode.StopSameLayer);
                }
                else
                {
                    mCurrentTurnState = "golden_turn_180_right";
                    mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
                    mOwnerAnim[mCurrentTurnState].layer = 0;
                    LaserFrameWork.AnimationManager.Instance.PlayAnimation(mOwnerAnim, mCurrentTurnState, PlayMode.StopSameLayer);
                }
                break;
            case INTERACT_STATE_DOG.STATE_TURN_SIXTY:
                mTurnAngle = 70;
                mNeedPlace = true;
                // This case tests for +1 where the 30 and 180 cases test for -1; for the values
                // STATE_DIRECTION sets, both send +1 to the right clip and -1 to the left one.
                if (mTurnFlag == 1)
                {
                    mCurrentTurnState = "golden_turn_70_right";
                    mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
                    mOwnerAnim[mCurrentTurnState].layer = 0;
                    LaserFrameWork.AnimationManager.Instance.PlayAnimation(mOwnerAnim, mCurrentTurnState, PlayMode.StopSameLayer);
                }
                else
                {
                    mCurrentTurnState = "golden_turn_70_left";
                    mOwnerAnim[mCurrentTurnState].wrapMode = WrapMode.Once;
                    mOwnerAnim[mCurrentTurnState].layer = 0;
                    LaserFrameWork.AnimationManager.Instance.PlayAnimation(mOwnerAnim, mCurrentTurnState, PlayMode.StopSameLayer);
                }
                break;
            // TURN_WALK loops the walk clip, which is what LateUpdate waits for before applying
            // the finished turn.
            case INTERACT_STATE_DOG.STATE_TURN_WALK:
                mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
                mOwnerAnim["golden_move_walk"].layer = 0;
                LaserFrameWork.AnimationManager.Instance.PlayAnimation(mOwnerAnim, "golden_move_walk", PlayMode.StopSameLayer);
                break;
            // Walk speed is reset to 1 here; the angle check itself runs on the next UpdateState.
            case INTERACT_STATE_DOG.STATE_DIRECTION:
                mOwnerAnim["golden_move_walk"].speed = 1f;
                mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
                mOwnerAnim["golden_move_walk"].layer = 0;
                LaserFrameWork.AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_walk", 0.1f, PlayMode.StopSameLayer);
                break;
            case INTERACT_STATE_DOG.STATE_IDLE:
                mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Loop;
                mOwnerAnim["golden_stand_idle"].layer = 0;
                LaserFrameWork.AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_stand_idle", 0.1f, PlayMode.StopSameLayer);
                break;
            // STATE_MOVE is the only state that sets mIsMove; STATE_INTERATER and End clear it.
            case INTERACT_STATE_DOG.STATE_MOVE:
                mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
                mOwnerAnim["golden_move_walk"].layer = 0;
                LaserFrameWork.AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_walk", 0.1f, PlayMode.StopSameLayer);
                petManager.mIsMove = true;
                break;
            case INTERACT_STATE_DOG.STATE_BACK:
                mOwnerAnim["golden_move_backjump"].wrapMode = WrapMode.Loop;
                mOwnerAnim["golden_move_backjump"].layer = 0;
                LaserFrameWork.AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_backjump", 0.1f, PlayMode.StopSameLayer);
                break;
            case INTERACT_STATE_DOG.STATE_FORWARD:
                mOwnerAnim["golden_move_frontjump"].wrapMode = WrapMode.Loop;
                mOwnerAnim["golden_move_frontjump"].layer = 0;
                LaserFrameWork.AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_frontjump", 0.1f, PlayMode.StopSameLayer);
                break;
            case INTERACT_STATE_DOG.STATE_LEFT:
                mOwnerAnim["golden_move_leftjump"].wrapMode = WrapMode.Loop;
                mOwnerAnim["golden_move_leftjump"].layer = 0;
                LaserFrameWork.AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_leftjump", 0.1f, PlayMode.StopSameLayer);
                break;
            case INTERACT_STATE_DOG.STATE_RIGHT:

                mOwnerAnim["golden_move_rightjump"].wrapMode = WrapMode.Loop;
                mOwnerAnim["golden_move_rightjump"].layer = 0;
                LaserFrameWork.AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_rightjump", 0.1f, PlayMode.StopSameLayer);
                break;
            // Interaction entry: optional screen overlay, bonus timer reset, look-at on, and the
            // first clip of the configured action list.
            case INTERACT_STATE_DOG.STATE_INTERATER:

                // The overlay appears only when this pet belongs to the selected dog's user and
                // the selected dog's mMakeDogflag is set.
                if ((newGameMain.instance.selectDogManager.user_id == petManager.user_id)
                        && newGameMain.instance.selectDogManager.mMakeDogflag)
                {

                    // The overlay is cloned from the scene's White BG once and reused on later
                    // entries; the particle is spawned with it at screen centre, 10 units in front
                    // of the EZGUI camera.
                    if (mMakeDogBlack == null)
                    {
                        mMakeDogBlack = GameObject.Instantiate(GameObject.Find("White BG")) as GameObject;
                        mMakeDogBlack.name = "MakeDogBlack";
                        mMakeDogBlackBt = mMakeDogBlack.GetComponent<UIButton>();
                        mMakeDogBlackBt.SetColor(CatsGameDefines.XXOO_COLOR);

                        GameObject tempParticle = HelperTool.NewGameObject("01_Particles/UI/makelove");
                        tempParticle.name = "MakeDogParticle";
                        Transform tempParticleTran = tempParticle.transform;
                        Vector3 temppos = GameObject.Find("EZGUI_Camera").camera.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, 10));
                        mMakeDogBlack.transform.position = temppos;
                        tempParticleTran.position = temppos;
                    }
                    // On every entry, the first included, the overlay is moved to 100 units deep
                    // at screen centre, while the particle stays at 10.
                    mMakeDogBlack.transform.position = GameObject.Find("EZGUI_Camera").camera.ScreenToWorldPoint(new Vector3(Screen.width / 2, Screen.height / 2, 100));
                }
                
                mGetFriendInteractBonus = false;
                mFriendInteractBonusTime = 0f;

                // Only this state turns look-at on; the next ChangeState turns it off again at its
                // top.
                petManager.mCanLookAt = true;
                mCurrentTime = 0;
                petManager.mIsMove = false;
                //交配动作列表
                mCurrentAnimList = FriendDogActionConfig.GetActionList(petManager.mFriendInteractName);
                mCurentIndex = 0;
                mCurrenAnim = ((FriendDogActionConfig.AnimationCell)mCurrentAnimList[0]).animationName;
                mCurrenAnimTime = ((FriendDogActionConfig.AnimationCell)mCurrentAnimList[0]).loopTime;//播放次数
                // Cells play with WrapMode.Once; how long each cell lasts is timed in UpdateState,
                // not by the clip.
                mOwnerAnim[mCurrenAnim].wrapMode = WrapMode.Once;
                mOwnerAnim[mCurrenAnim].layer = 0;
                LaserFrameWork.AnimationManager.Instance.PlayAnimation(mOwnerAnim, mCurrenAnim);
                break;

            // Raising mCanFriendInter marks this dog as in place; a partner running this same
            // behaviour waits on that flag through its targetManager.
            case INTERACT_STATE_DOG.STATE_READY_INT:
                petManager.mCanFriendInter = true;
                mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Once;
                mOwnerAnim["golden_stand_idle"].layer = 0;
                LaserFrameWork.AnimationManager.Instance.PlayAnimation(mOwnerAnim, "golden_stand_idle", PlayMode.StopSameLayer);
                break;
        }
        // Set after the switch, so the new state's own branch in UpdateState first runs on the
        // next Update call.
        mCurState = state;
    }


    #region 交配添加

    GameObject mMakeDogBlack;
    UIButton mMakeDogBlackBt;
    /// <summary>
    /// Seconds in STATE_INTERATER, compared with FRIENDDOG_INTERACT_TIME for the one-time bonus.
    /// </summary>
    float mFriendInteractBonusTime;
    /// <summary>
    /// Keeps the bonus to at most one per entry into STATE_INTERATER.
    /// </summary>
    bool mGetFriendInteractBonus;

    #endregion

    /// <summary>
    /// Partner dog's object; its parent's position is the point used for every distance and
    /// direction check.
    /// </summary>
    GameObject mTargetDog;
    string mLastStateName;

    /// <summary>
    /// Per-frame step for the current state. Direction checks compare the parent's forward with the
    /// line to the partner's parent. A state change takes effect from the next frame, but code
    /// after a ChangeState in the same case still runs.
    /// </summary>
    bool UpdateState(GameObject owner)
    {
        mStateTime += Time.deltaTime;

		
		if(mTargetDog != null)
		{		
	        switch (mCurState)
	        {	
				// Spins the parent at 180°/s toward the partner until the remaining angle is under
				// mCurrentProTurn + 5, leaving that much for the turn clip. E.g. 100° off: bucket
				// 70, the spin stops under 75°, then the 70° clip covers most of the rest.
				case INTERACT_STATE_DOG.STATE_TURN_PRO:
					
					
	                // Heading is read before this frame's Rotate, so the stop check lags one
	                // frame.
	                Vector3 tempDir = (mParentTransform.rotation * Vector3.forward).normalized;
	                Vector3 targetDir = (mTargetDog.transform.parent.position - mParentTransform.position).normalized;
	                mParentTransform.Rotate(0, 180 * Time.deltaTime * mTurnFlag, 0);
	                mTotalTurn += 180 * Time.deltaTime;
	                if (Vector3.Angle(tempDir, targetDir) < (mCurrentProTurn + 5))
	                {
	                    ChangeState(mNeedTurnState, owner);
	                }	            	
					
					break;
				
                case INTERACT_STATE_DOG.STATE_TURN_SIXTY:
                    // A turn state ends once the state timer passes the clip's length; TURN_WALK
                    // then starts the walk that triggers LateUpdate's placement.
                    if (mStateTime > mOwnerAnim[mCurrentTurnState].length)
                    {
                        mLastState = INTERACT_STATE_DOG.STATE_TURN_SIXTY;
                        ChangeState(INTERACT_STATE_DOG.STATE_TURN_WALK, owner);
                    }
                    break;

                case INTERACT_STATE_DOG.STATE_TURN_THIRTY:
                    if (mStateTime > mOwnerAnim[mCurrentTurnState].length)
                    {
                        mLastState = INTERACT_STATE_DOG.STATE_TURN_THIRTY;
                        ChangeState(INTERACT_STATE_DOG.STATE_TURN_WALK, owner);
                    }
                    break;

                case INTERACT_STATE_DOG.STATE_TURN_BACK:
                    if (mStateTime > mOwnerAnim[mCurrentTurnState].length)
                    {
                        ChangeState(INTERACT_STATE_DOG.STATE_TURN_WALK, owner);
                    }
                    break;

                // Picks the turn direction from the cross product and the turn size from the
                // angle; every branch goes through TURN_PRO first.
                case INTERACT_STATE_DOG.STATE_DIRECTION:


                    mCurrentTurnState = null;
                    Vector3 tempDir1 = (mParentTransform.rotation * Vector3.forward).normalized;
                    Vector3 targetDir1 = (mTargetDog.transform.parent.position - mParentTransform.position).normalized;
                    float angle = Vector3.Angle(tempDir1, targetDir1);
                    Vector3 tempK = Vector3.Cross(tempDir1, targetDir1);
                    if (tempK.y > 0)
                    {
                        mTurnFlag = 1;
                    }
                    else
                    {
                        mTurnFlag = -1;
                    }
                    // Over 135° uses the 180 clip, over 70° the 70 clip, over 30° the 30 clip; at
                    // 30° or less no clip plays and TURN_PRO closes to within 5° before TURN_WALK.
                    // E.g. 50° picks the 30 bucket and spins until under 35°.
                    if (angle > 135)
                    {
                        mCurrentProTurn = 135;
                        mLastState = INTERACT_STATE_DOG.STATE_TURN_BACK;
                        mNeedTurnState = INTERACT_STATE_DOG.STATE_TURN_BACK;

                        ChangeState(INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
                    }
                    else if (angle > 70)
                    {
                        mCurrentProTurn = 70;
                        mNeedTurnState = INTERACT_STATE_DOG.STATE_TURN_SIXTY;
                        mLastState = INTERACT_STATE_DOG.STATE_TURN_SIXTY;

                        ChangeState(INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
                    }
                    else if (angle > 30)
                    {
                        mCurrentProTurn = 30;
                        mNeedTurnState = INTERACT_STATE_DOG.STATE_TURN_THIRTY;
                        mLastState = INTERACT_STATE_DOG.STATE_TURN_THIRTY;

                        ChangeState(INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
                    }
                    else
                    {
                        mCurrentProTurn = 0;
                        mLastState = INTERACT_STATE_DOG.STATE_DIRECTION;
                        mNeedTurnState = INTERACT_STATE_DOG.STATE_TURN_WALK;
                        ChangeState(INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
                    }

                    break;
                // Fine alignment at 90°/s, re-reading direction each frame; moves to STATE_MOVE
                // when within 5° or after 0.2s, whichever comes first.
                case INTERACT_STATE_DOG.STATE_TURN_WALK:
                    Vector3 dir2 = (mParentTransform.rotation * Vector3.forward).normalized;
                    Vector3 targetDir2 = (mTargetDog.transform.parent.position - mParentTransform.position).normalized;
                    Vector3 cross = Vector3.Cross(dir2, targetDir2);
                    if (cross.y > 0)
                    {
                        mTurnFlag = 1;
                    }
                    else
                    {
                        mTurnFlag = -1;
                    }
                    mParentTransform.Rotate(0f, 90 * Time.deltaTime * mTurnFlag, 0f);
                    if ((Vector3.Angle(dir2, targetDir2) < 5) || (mStateTime > 0.2f))
                    {
                        ChangeState(INTERACT_STATE_DOG.STATE_MOVE, owner);
                    }
                    break;

	            // More than 5° off goes to DIRECTION; otherwise more than 4 units away goes to
	            // MOVE, and anything closer goes straight to INTERATER.
	            case INTERACT_STATE_DOG.STATE_IDLE:
	                float idleDistance = Vector3.Distance(owner.transform.parent.position, mTargetDog.transform.parent.position);
	                Vector3 tempDir3 = (mParentTransform.rotation * Vector3.forward).normalized;
	                Vector3 targetDir3 = (mTargetDog.transform.parent.position - mParentTransform.position).normalized;
	                if (Vector3.Angle(tempDir3, targetDir3) > 5)
	                {
	                    ChangeState(INTERACT_STATE_DOG.STATE_DIRECTION, owner);
	                }
	                else
	                {
	                    if (idleDistance > 4)
	                    {
	                        ChangeState(INTERACT_STATE_DOG.STATE_MOVE, owner);
	                    }
	                    else
	                    {
	                        ChangeState(INTERACT_STATE_DOG.STATE_INTERATER, owner);
	                    }
	                }
	                break;
				
				// Over 10° off hands back to IDLE, which re-aims; the distance branch below still
				// runs this frame.
				case INTERACT_STATE_DOG.STATE_MOVE:
	                Vector3 tempDir4 = (mParentTransform.rotation * Vector3.forward).normalized;
	                Vector3 targetDir4 = (mTargetDog.transform.parent.position - mParentTransform.position).normalized;
	                if (Vector3.Angle(tempDir4, targetDir4) > 10)
	                {
	                    ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
	                }
	                float moveDistance = Vector3.Distance(owner.transform.parent.position, mTargetDog.transform.parent.position);
	                // At 4 units or more the dog keeps closing in; under 4 it goes to READY_INT,
	                // e.g. a gap of 3.9 ends the approach.
	                if (moveDistance >= 4)
	                {
						// Gaps under distanceToWalk + 4 walk and larger gaps run; both sides of
						// the walkDistance + 4 split pick the run clip. On a frame where the
						// needed clip isn't playing, only the crossfade starts and the dog doesn't
						// move.
						if(moveDistance < GameDefines.distanceToWalk + 4)
						{
							if(!mOwnerAnim.IsPlaying("golden_move_walk"))
							{
								mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
								mOwnerAnim["golden_move_walk"].layer = 0;
    							LaserFrameWork.AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_walk", 0.1f, PlayMode.StopSameLayer);
							}
							else
							{
	                    		// Moves a fixed step of walkSpeed along the parent's forward each
	                    		// frame this branch runs.
	                    		LaserFrameWork.TransformManager.Instance.UpdatePosition(mParentTransform, owner.transform.parent.position + owner.transform.parent.rotation * Vector3.forward * GameDefines.walkSpeed);
						
							}
						}
						else if(moveDistance < GameDefines.walkDistance + 4)
						{
							if(!mOwnerAnim.IsPlaying("golden_move_run"))
							{
								mOwnerAnim["golden_move_run"].wrapMode = WrapMode.Loop;
								mOwnerAnim["golden_move_run"].layer = 0;
    							LaserFrameWork.AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_run", 0.1f, PlayMode.StopSameLayer);
							}
							else
							{
	                    		LaserFrameWork.TransformManager.Instance.UpdatePosition(mParentTransform, owner.transform.parent.position + owner.transform.parent.rotation * Vector3.forward * GameDefines.runSpeed);
						
							}
						}
						else
						{
						
							if(!mOwnerAnim.IsPlaying("golden_move_run"))
							{
								mOwnerAnim["golden_move_run"].wrapMode = WrapMode.Loop;
								mOwnerAnim["golden_move_run"].layer = 0;
    							LaserFrameWork.AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_run", 0.1f, PlayMode.StopSameLayer);
							}
							else
							{
	                    		LaserFrameWork.TransformManager.Instance.UpdatePosition(mParentTransform, owner.transform.parent.position + owner.transform.parent.rotation * Vector3.forward * GameDefines.runSpeed);
						
							}
							
						}
	                }
	                else
	                {
	                    ChangeState(INTERACT_STATE_DOG.STATE_READY_INT, owner);
	                }
	                break;
				
				
				
				// Waits for the partner's mCanFriendInter. Closer than 3.5 units backs off first;
				// otherwise faces the partner and starts the interaction.
				case INTERACT_STATE_DOG.STATE_READY_INT:
				
	                if (targetManager.mCanFriendInter)
	                {
	                    float readyDistance = Vector3.Distance(owner.transform.parent.position, mTargetDog.transform.parent.position);
	                    
						if (readyDistance < 3.5f)
	                    {
	                        ChangeState(INTERACT_STATE_DOG.STATE_BACK, owner);
	                    }
	                    else
	                    {
	                        mParentTransform.LookAt(mTargetDog.transform.parent);
	                        ChangeState(INTERACT_STATE_DOG.STATE_INTERATER, owner);
	                    }
	                }
	                else if (targetManager.curState != AllPetManager._PET_STATE.PET_FRIEND_INTERACT)
	                {
						// The partner is not ready and no longer in PET_FRIEND_INTERACT, so this
						// dog is flagged as leaving and Update returns false.
						petManager.mIsLeaveFriendInteract = true;
	                    return false;
	                }
	                break;
            
			
			#region 阻挡
				
           		// Backs away at one unit per second while facing the partner until more than 3.5
           		// units apart, then re-checks readiness.
           		case INTERACT_STATE_DOG.STATE_BACK:
					
	                mParentTransform.LookAt(mTargetDog.transform);
	                LaserFrameWork.TransformManager.Instance.UpdatePosition(mParentTransform, mParentTransform.position + Time.deltaTime * (mParentTransform.rotation * Vector3.back));
	                if (Vector3.Distance(mParentTransform.position, mTargetDog.transform.parent.position) > 3.5f)
	                {
	                    ChangeState(INTERACT_STATE_DOG.STATE_READY_INT, owner);
	                }
	                break;
				
                // Strafes with the partner in view; returns to IDLE when over 4 units apart or
                // when the two forward vectors point away from each other (negative dot).
                case INTERACT_STATE_DOG.STATE_LEFT:
                    if (Vector3.Distance(mParentTransform.position, mTargetDog.transform.parent.position) > 4)
                    {
                        ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
                    }
                    else
                    {
                        mParentTransform.LookAt(mTargetDog.transform);
                        // The step is InteractTurnSpeed along the parent's left, per frame.
                        LaserFrameWork.TransformManager.Instance.UpdatePosition(mParentTransform, owner.transform.parent.position + GameDefines.InteractTurnSpeed * (owner.transform.parent.rotation * Vector3.left));
                        Vector3 targetForward = mTargetDog.transform.rotation * Vector3.forward;
                        Vector3 ownForward = owner.transform.rotation * Vector3.forward;
                        if (Vector3.Dot(targetForward.normalized, ownForward.normalized) < 0)
                        {
                            ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
                        }
                    }
                    break;
                case INTERACT_STATE_DOG.STATE_RIGHT:
                    if (Vector3.Distance(mParentTransform.position, mTargetDog.transform.parent.position) > 4)
                    {
                        ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
                    }
                    else
                    {
                        mParentTransform.LookAt(mTargetDog.transform);
                        LaserFrameWork.TransformManager.Instance.UpdatePosition(mParentTransform, mParentTransform.position + GameDefines.InteractTurnSpeed * (mParentTransform.rotation * Vector3.right));
                        Vector3 targetForward = mTargetDog.transform.parent.rotation * Vector3.forward;
                        Vector3 ownForward = mParentTransform.rotation * Vector3.forward;
                        if (Vector3.Dot(targetForward.normalized, ownForward.normalized) < 0)
                        {
                            ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
                        }
                    }
                    break;
				
				case INTERACT_STATE_DOG.STATE_INTERATER:
					
					
	                // Fades the overlay's alpha toward 1 by 4% of the gap each frame: from 0 it
	                // goes to 0.04, then 0.0784, so it nears 1 without reaching it.
	                if (mMakeDogBlack != null)
	                {
	                    float a = mMakeDogBlackBt.Color.a;
	                    a = Mathf.Lerp(a, 1, 0.04f);
	                    Color niColor = CatsGameDefines.XXOO_COLOR;
	                    niColor.a = a;
	                    mMakeDogBlackBt.SetColor(niColor);
	                }
	
	                mFriendInteractBonusTime += Time.deltaTime;
	                // Once past FRIENDDOG_INTERACT_TIME the bonus is marked taken, but only the
	                // pet whose dog_id matches the selected dog calls FriendDogBonus.
	                if (mFriendInteractBonusTime > CatsGameDefines.FRIENDDOG_INTERACT_TIME && 
						!mGetFriendInteractBonus)
	                {	
						mGetFriendInteractBonus = true;
	                    if (petManager.dog_id == newGameMain.instance.selectDogManager.dog_id)
	                    {
	                        petManager.FriendDogBonus();
	                    }
						
	                }
	
				
	                mCurrentTime += Time.deltaTime;
	                // Each cell lasts clip length times loopTime; e.g. a 1.5s clip with loopTime 2
	                // moves on after 3s. Past the last cell the leave flag is set and Update
	                // returns false.
	                if (mCurrentTime > mOwnerAnim[mCurrenAnim].length * mCurrenAnimTime)
	                {
	                    mCurrentTime = 0;
	                    mCurentIndex++;
	                    if (mCurentIndex >= mCurrentAnimList.Count)
	                    {
	                        //结束
							petManager.mIsLeaveFriendInteract = true;
	                        return false;
	                    }
						 mCurrenAnim = ((FriendDogActionConfig.AnimationCell)mCurrentAnimList[mCurentIndex]).animationName;
                        mCurrenAnimTime = ((FriendDogActionConfig.AnimationCell)mCurrentAnimList[mCurentIndex]).loopTime;
						mOwnerAnim[mCurrenAnim].wrapMode = WrapMode.Once;
						mOwnerAnim[mCurrenAnim].layer = 0;
						LaserFrameWork.AnimationManager.Instance.PlayAnimation(mOwnerAnim, mCurrenAnim);
	                }
					break;
            #endregion
            }
		}
        return true;
    }
	

    /// <summary>
    /// Returns a new instance wired to the owner's manager, animation, transform, parent and root
    /// bone; it does not call Start.
    /// </summary>
    public BehaviourInterface Create(GameObject owner)
    {
        return new BehaviourFriendDog()
        {
            petManager = owner.GetComponent("AllPetManager") as AllPetManager, 
            mOwnerAnim = owner.animation, 
            mOwnerTrans = owner.transform,
            mParentTransform = owner.transform.parent, 
            mRootBoneTransform = owner.transform.Find("Null/Bip01")
        };
    } 
}
