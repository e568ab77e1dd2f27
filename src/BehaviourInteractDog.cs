/*
 * Drives one pet through approaching another pet and playing a paired interaction with it, as a
 * per-frame state machine over INTERACT_STATE_DOG. Create wires a new instance to the owner's
 * AllPetManager, Animation, parent transform and root bone. Start then reads the target from the
 * manager and enters STATE_IDLE; after that, Update runs UpdateState each frame and LateUpdate
 * corrects the parent after turn clips. From idle the pet turns to face the target, walks or runs
 * until within 4 units, backs off below 3, and sidesteps while both pets face roughly the same
 * way. Otherwise it plays animation lists from ActionAnimationConfig. UpdateState does nothing
 * while the target is null.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using LaserFrameWork;
using System.Timers;
using System;

public class BehaviourInteractDog : BehaviourInterface {
	
	/// <summary>
	/// States of the approach: the TURN_* states carry out a turn toward the target, and
	/// STATE_INTERATER plays the interaction lists.
	/// </summary>
	public enum INTERACT_STATE_DOG
	{
		STATE_MOVE,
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
		STATE_TURN_BACK
	}
	
	/// <summary>
	/// Assigned only at the end of ChangeState, so while ChangeState runs the previous state is
	/// still held here.
	/// </summary>
	INTERACT_STATE_DOG mCurState = INTERACT_STATE_DOG.STATE_IDLE;
	INTERACT_STATE_DOG mLastState;
	/// <summary>
	/// State entered once STATE_TURN_PRO has pre-rotated far enough, chosen by the angle buckets in
	/// STATE_DIRECTION.
	/// </summary>
	INTERACT_STATE_DOG mNeedTurnState;
	
	GameObject mTargetDog;
	
	public AllPetManager petManager;
	
	Vector3 mInteractPos;
	
	ArrayList mCurrentAnimList;
	
	string mActionName;
	
	/// <summary>
	/// Starter-side limit and counter: the counter rises each time STATE_INTERATER is entered as
	/// starter and is reset on entering STATE_IDLE.
	/// </summary>
	int mPlayTime;
	int mCurrentPlayTime;
	
	/// <summary>
	/// Responder-side limit and counter, kept the same way as the starter's pair.
	/// </summary>
	int mInteractTime;
	int mCurrentInteractTime;
	
	/// <summary>
	/// Index of the playing clip in mCurrentAnimList; mCurrentTime is the seconds spent on that
	/// clip.
	/// </summary>
	int mCurentIndex;
	float mCurrentTime;
	string mCurrenAnim;
	int mCurrenAnimTime;
	/// <summary>
	/// +1 when the target lies to the right of the pet's forward, -1 otherwise; it signs every yaw
	/// rotation and picks left or right turn clips. It is 0 until STATE_DIRECTION or
	/// STATE_TURN_WALK sets it.
	/// </summary>
	float mTurnFlag = 0;
	/// <summary>
	/// Name of the turn clip last started; LateUpdate samples the root bone while it plays, and
	/// STATE_DIRECTION clears it.
	/// </summary>
	string mCurrentTurnState;
	
	/// <summary>
	/// Set on entering a turn-clip state and consumed once by LateUpdate when the walk clip is
	/// playing.
	/// </summary>
	bool mNeedPlace;
	float mStateTime;
	/// <summary>
	/// Root bone world position at the last LateUpdate in which the turn clip was playing.
	/// </summary>
	Vector3 mRootPosition;
	
	public Animation mOwnerAnim;
	public Transform mOwnerTrans;
	public Transform mParentTransform;
	public Transform mRootBoneTransform;
	/// <summary>
	/// Degrees (30, 70 or 135) that LateUpdate applies to the parent after a turn clip.
	/// </summary>
	float mTurnAngle;
	
	/// <summary>
	/// Set by SetStartInfo; it only changes what Update returns.
	/// </summary>
	bool mIsStartState;
	
	float mHeight;
	
	float mTotalTurn;
	/// <summary>
	/// Angle STATE_TURN_PRO stops short of: 0, 30, 70 or 135 degrees.
	/// </summary>
	float mCurrentProTurn;
	int mFrameCount = 0;
	string mLastStateName;
	
	//开始
	public void Start(GameObject owner)
	{
		// Both limits are one above GameDefines.interactAnimTime and are tested with > after each
		// full list, so with a value of 1 the limit is 2 and the third finished list ends the
		// interaction.
		mPlayTime = GameDefines.interactAnimTime+1;
		mInteractTime = GameDefines.interactAnimTime+1;
		mTargetDog = petManager.mInteractTargetDog;
		mLastStateName = petManager.MachineLastName;
		petManager.mCanLookAt = false;
		// ChangeState uses mOwnerAnim and petManager, so Create must have wired them before Start.
		ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
		
		mHeight = mParentTransform.position.y;
	}
	
	//更新
	public bool Update(GameObject owner)
	{
		// The state machine advances every call; the return is false while the start flag is on
		// and true otherwise.
		UpdateState(owner);
		if(mIsStartState)
		{
			return false;
		}
		return true;
	}
	
	public void LateUpdate(GameObject owner)
	{
		// Sampling every frame while the turn clip plays leaves mRootPosition at the root bone's
		// position at the clip's end.
		if(mCurrentTurnState != null && mOwnerAnim.IsPlaying(mCurrentTurnState))
		{
			mRootPosition = mRootBoneTransform.position;
		}
		else if(mNeedPlace && mOwnerAnim.IsPlaying("golden_move_walk"))
		{
			// Runs once, on the first LateUpdate after the turn clip has given way to the walk
			// clip. The parent is yawed by the clip's angle signed by mTurnFlag, so mTurnAngle 135
			// with flag -1 gives -135 degrees.
			mNeedPlace = false;
			if(mTurnAngle == 70)
			{
				mParentTransform.Rotate(0f, 70f*mTurnFlag, 0f);
			}
			else if(mTurnAngle == 135)
			{
				mParentTransform.Rotate(0f, 135f*mTurnFlag, 0f);
			}
			else
			{
				mParentTransform.Rotate(0f, 30f*mTurnFlag, 0f);
			}
			// The horizontal gap between the root bone now and at the turn clip's end goes to
			// TransformManager.SubExterTransfor. A gap above CatsGameDefines.Pos_Limit is dropped,
			// and that return also skips this frame's count below.
			Vector3 tempLocalPos = mRootBoneTransform.position - mRootPosition;
			tempLocalPos.y=0;
			if(Vector3.Magnitude(tempLocalPos) > CatsGameDefines.Pos_Limit)
			{
				return;
			}
			TransformManager.Instance.SubExterTransfor(mParentTransform, tempLocalPos);
		}
		mFrameCount++;
		// Every sixth call the parent is reset to yaw only, removing pitch and roll such as LookAt
		// toward a target at another height adds.
		if(mFrameCount>5)
		{
			mFrameCount = 0;
			mParentTransform.eulerAngles = new Vector3(0f, mParentTransform.rotation.eulerAngles.y, 0f);
		}
	}
	
	public void End(GameObject owner)
	{
		// Clears the list and counters and the manager's move and look-at flags; the manager's
		// interaction flags are left as they are.
		mCurrentAnimList = null;
		mCurrentPlayTime = 0;
		mCurrentInteractTime = 0;
		petManager.mIsMove = false;
		petManager.mCanLookAt = false;
	}
	
	public void LoadXML(XmlElement element)
	{
		
	}
	
	//设置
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
	
	void ChangeState(INTERACT_STATE_DOG state, GameObject owner)
	{
		// Every change first clears look-at and the state timer; only STATE_INTERATER turns
		// look-at back on.
		petManager.mCanLookAt = false;
		mStateTime = 0;
		switch(state)
		{
			// Turn clips play once on layer 0; mNeedPlace makes LateUpdate apply the clip's
			// rotation when the walk that follows begins.
			case INTERACT_STATE_DOG.STATE_TURN_THIRTY:
				mTurnAngle = 30f;
				mNeedPlace = true;
				// Flag -1 picks the left clip; any other value, including the initial 0, picks the
				// right one.
				if(mTurnFlag == -1f)
				{
					mCurrentTurnState = "golden_turn_30_left";
					mOwnerAnim["golden_turn_30_left"].wrapMode = WrapMode.Once;
					mOwnerAnim["golden_turn_30_left"].layer = 0;
					AnimationManager.Instance.PlayAnimation(mOwnerAnim, "golden_turn_30_left", PlayMode.StopSameLayer);
				}
				else
				{
					mCurrentTurnState = "golden_turn_30_right";
					mOwnerAnim["golden_turn_30_right"].wrapMode = WrapMode.Once;
					mOwnerAnim["golden_turn_30_right"].layer = 0;
					AnimationManager.Instance.PlayAnimation(mOwnerAnim, "golden_turn_30_right", PlayMode.StopSameLayer);
				}
				
				break;
			case INTERACT_STATE_DOG.STATE_TURN_PRO:
				
				// Pre-rotation: the idle clip plays while UpdateState yaws the parent directly.
				mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Once;
				mOwnerAnim["golden_stand_idle"].layer = 0;
				AnimationManager.Instance.PlayAnimation(mOwnerAnim, "golden_stand_idle", PlayMode.StopSameLayer);
				break;
			case INTERACT_STATE_DOG.STATE_TURN_BACK:
				// The 180 clip is paired with a 135 degree correction in LateUpdate and is reached
				// for angles above 135.
				mTurnAngle = 135f;
				mNeedPlace = true;
				if(mTurnFlag == -1f)
				{
					mCurrentTurnState = "golden_turn_180_left";
					mOwnerAnim["golden_turn_180_left"].wrapMode = WrapMode.Once;
					mOwnerAnim["golden_turn_180_left"].layer = 0;
					AnimationManager.Instance.PlayAnimation(mOwnerAnim, "golden_turn_180_left", PlayMode.StopSameLayer);
				}
				else
				{
					mCurrentTurnState = "golden_turn_180_right";
					mOwnerAnim["golden_turn_180_right"].wrapMode = WrapMode.Once;
					mOwnerAnim["golden_turn_180_right"].layer = 0;
					AnimationManager.Instance.PlayAnimation(mOwnerAnim, "golden_turn_180_right", PlayMode.StopSameLayer);
				}
				break;
			case INTERACT_STATE_DOG.STATE_TURN_SIXTY:
				mTurnAngle = 70f;
				mNeedPlace = true;
				// Here the test is reversed: flag 1 picks the right clip and any other value picks
				// the left one.
				if(mTurnFlag == 1)
				{
					mCurrentTurnState = "golden_turn_70_right";
					mOwnerAnim["golden_turn_70_right"].wrapMode = WrapMode.Once;
					mOwnerAnim["golden_turn_70_right"].layer = 0;
					AnimationManager.Instance.PlayAnimation(mOwnerAnim, "golden_turn_70_right", PlayMode.StopSameLayer);
				}
				else
				{
					mCurrentTurnState = "golden_turn_70_left";
					mOwnerAnim["golden_turn_70_left"].wrapMode = WrapMode.Once;
					mOwnerAnim["golden_turn_70_left"].layer = 0;
					AnimationManager.Instance.PlayAnimation(mOwnerAnim, "golden_turn_70_left", PlayMode.StopSameLayer);
				}
				break;
			case INTERACT_STATE_DOG.STATE_TURN_WALK:
				mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
				mOwnerAnim["golden_move_walk"].layer = 0;
				AnimationManager.Instance.PlayAnimation(mOwnerAnim, "golden_move_walk", PlayMode.StopSameLayer);

				break;
			case INTERACT_STATE_DOG.STATE_DIRECTION:
				// Also restores the walk clip's playback speed to 1.
				mOwnerAnim["golden_move_walk"].speed = 1f;
				mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
				mOwnerAnim["golden_move_walk"].layer = 0;
				AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_walk", 0.1f, PlayMode.StopSameLayer);
				break;
			case INTERACT_STATE_DOG.STATE_IDLE:
				// Resetting the counters here means an interaction interrupted back to idle starts
				// its count again.
				mCurrentPlayTime = 0;
				mCurrentInteractTime = 0;
				//开始idle动画
				mOwnerAnim["golden_stand_idle"].wrapMode = WrapMode.Loop;
				mOwnerAnim["golden_stand_idle"].layer = 0;
				AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_stand_idle", 0.1f, PlayMode.StopSameLayer);
				break;
			case INTERACT_STATE_DOG.STATE_MOVE:  //开始接近目标宠物
				//开始走动画
				mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
				mOwnerAnim["golden_move_walk"].layer = 0;
				AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_walk", 0.1f, PlayMode.StopSameLayer);
				// mIsMove stays set until STATE_INTERATER or End clears it.
				petManager.mIsMove = true;
				break;
			case INTERACT_STATE_DOG.STATE_BACK:  //宠物离得太近产生后退动画
				//开始后退
				mOwnerAnim["golden_move_backjump"].wrapMode = WrapMode.Loop;
				mOwnerAnim["golden_move_backjump"].layer = 0;
				AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_backjump", 0.1f, PlayMode.StopSameLayer);
				break;
			case INTERACT_STATE_DOG.STATE_FORWARD:
				mOwnerAnim["golden_move_frontjump"].wrapMode = WrapMode.Loop;
				mOwnerAnim["golden_move_frontjump"].layer = 0;
				AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_frontjump", 0.1f, PlayMode.StopSameLayer);
				break;
			case INTERACT_STATE_DOG.STATE_LEFT:  //向左走动画
				mOwnerAnim["golden_move_leftjump"].wrapMode = WrapMode.Loop;
				mOwnerAnim["golden_move_leftjump"].layer = 0;
				AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_leftjump", 0.1f, PlayMode.StopSameLayer);				
				break;
			case INTERACT_STATE_DOG.STATE_RIGHT: //向右走动画
				mOwnerAnim["golden_move_rightjump"].wrapMode = WrapMode.Loop;
				mOwnerAnim["golden_move_rightjump"].layer = 0;
				AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_rightjump", 0.1f, PlayMode.StopSameLayer);

				break;
			case INTERACT_STATE_DOG.STATE_INTERATER:
				petManager.mCanLookAt = true;
				mCurrentTime = 0f;

				// The target's manager is read here and may be switched into a responder below.
				AllPetManager targetPetmanger = (AllPetManager)mTargetDog.GetComponent("AllPetManager");
				
				petManager.mIsMove = false;
				
				//是否触发导致对方中断活为反射交互
				int tempProbability= UnityEngine.Random.Range(0,100);
				// Random.Range with ints excludes its max, so the roll is 0 to 99 and
				// probabilityTargetInteract acts as a percent: 30 triggers on 30 of 100 rolls.
				if(tempProbability < GameDefines.probabilityTargetInteract)
				{
					// A target in PET_AI or PET_SLEEP is pulled in as a responder whose target is
					// this owner. Any other state is left alone.
					if(targetPetmanger.curState == AllPetManager._PET_STATE.PET_AI || targetPetmanger.curState == AllPetManager._PET_STATE.PET_SLEEP)
					{
						targetPetmanger.mShouldEndInteract = false;
						targetPetmanger.mIsReflectInteract = true;
						targetPetmanger.mInteractTargetDog = owner;
						targetPetmanger.ChangePetState(AllPetManager._PET_STATE.PET_INTERACT_DOGS);
					}
				}
				
				// Nothing is chosen or played when this pet's mShouldEndInteract is already set.
				if(!petManager.mShouldEndInteract)
				{
					//获得互动的动画组
					if(!petManager.mIsReflectInteract)
					{
						//如果不是反射交互
						petManager.mIsInteractState = true;
						// The starter stores its random action on its own manager, where a
						// responder reads it to fetch the matching list.
						petManager.mCurrentInteractAction = ActionAnimationConfig.GetRandomAction();
						mCurrentAnimList = ActionAnimationConfig.GetActionList(petManager.mCurrentInteractAction);
						if(mCurrentAnimList == null)
						{
						Debuger.Log("--- RandomAction error-----"+petManager.mCurrentInteractAction);
						// Without a list, the starter asks to end as a responder does.
						petManager.mShouldEndInteract = true;
						}
						// Counts each list started as starter, including one that failed to load.
						mCurrentPlayTime ++;
					}
					//如果是反射交互
					else
					{
						// A responder follows the target's action, writing back "action1" to the
						// target when it has none.
						if(targetPetmanger.mCurrentInteractAction == string.Empty || targetPetmanger.mCurrentInteractAction == null)
						{
							targetPetmanger.mCurrentInteractAction = "action1";
						}
						mCurrentAnimList = ActionAnimationConfig.GetRelativeAction(targetPetmanger.mCurrentInteractAction);
						if(mCurrentAnimList == null)
						{
							Debuger.Log("--- RelativeAction error-----"+targetPetmanger.mCurrentInteractAction+"mmmmmmmmmmmmmmmmmmmm");
							petManager.mShouldEndInteract = true;
						}
						mCurrentInteractTime ++;
					}
						
					if(mCurrentAnimList != null)
					{
					//播放动画组中的第一个动画并获得其播放属性
						mCurentIndex = 0;
						// The first cell's loopTime is kept, but the timing in UpdateState uses
						// the clip's length.
						mCurrenAnim = ((ActionAnimationConfig.AnimationCell)mCurrentAnimList[mCurentIndex]).animationName;
						mCurrenAnimTime = ((ActionAnimationConfig.AnimationCell)mCurrentAnimList[mCurentIndex]).loopTime;
										
						// ClampForever holds the last frame until UpdateState's timer passes the
						// clip length and moves on.
						mOwnerAnim[mCurrenAnim].wrapMode = WrapMode.ClampForever;
						mOwnerAnim[mCurrenAnim].layer = 0;
						AnimationManager.Instance.CrossFade(mOwnerAnim, mCurrenAnim, 0.1f, PlayMode.StopSameLayer);
					}
				}
				
				break;
		}
		mCurState = state;
	}
	
	void UpdateState(GameObject owner)
	{
		// Seconds since the last ChangeState, read by the turn and turn-walk states.
		mStateTime += Time.deltaTime;
		
		if(mTargetDog != null)
		{
			switch(mCurState)
			{
				case INTERACT_STATE_DOG.STATE_TURN_PRO:
				{
					// Turns at 180 degrees per second until the remaining angle is under
					// mCurrentProTurn + 5, leaving roughly that much for the turn clip. At 100
					// degrees the 70 bucket applies, and at 60 frames per second (3 degrees per
					// frame) the angle drops below 75 after about ten frames. The angle is
					// measured before this frame's rotation.
					Vector3 tempFaceDir = (mParentTransform.rotation*Vector3.forward).normalized;
					Vector3 tempLookDir = (mTargetDog.transform.parent.position-mParentTransform.position).normalized;
					mParentTransform.Rotate(0f, 180*Time.deltaTime*mTurnFlag, 0f);
					mTotalTurn += 180*Time.deltaTime;
					if(Vector3.Angle(tempFaceDir, tempLookDir) < mCurrentProTurn + 5)
					{
						ChangeState(mNeedTurnState, owner);
					}
				}
				break;
				case INTERACT_STATE_DOG.STATE_TURN_SIXTY:
				{
					// Waits out the turn clip's length, then walks.
					if(mStateTime > mOwnerAnim[mCurrentTurnState].length)
					{
						mLastState = INTERACT_STATE_DOG.STATE_TURN_SIXTY;
						ChangeState(INTERACT_STATE_DOG.STATE_TURN_WALK, owner);
					}
				}
				break;
				case INTERACT_STATE_DOG.STATE_TURN_THIRTY:
				{
					if(mStateTime > mOwnerAnim[mCurrentTurnState].length)
					{
						mLastState = INTERACT_STATE_DOG.STATE_TURN_THIRTY;
						ChangeState(INTERACT_STATE_DOG.STATE_TURN_WALK, owner);
					}
				}
				break;
				case INTERACT_STATE_DOG.STATE_TURN_BACK:
				{
					if(mStateTime > mOwnerAnim[mCurrentTurnState].length)
					{
						ChangeState(INTERACT_STATE_DOG.STATE_TURN_WALK, owner);
					}
				}
				break;
			case INTERACT_STATE_DOG.STATE_DIRECTION:
			{
				// Clearing the clip name stops LateUpdate's root sampling.
				mCurrentTurnState = null;
				Vector3 tempFaceDir = (mParentTransform.rotation*Vector3.forward).normalized;
				Vector3 tempLookDir = (mTargetDog.transform.parent.position-mParentTransform.position).normalized;
				float tempAngleRes = Vector3.Angle(tempFaceDir, tempLookDir);
				// Cross y above 0 means the target is to the right in Unity's left-handed frame,
				// where positive yaw turns right.
				if(Vector3.Cross(tempFaceDir, tempLookDir).y > 0)
				{
					mTurnFlag = 1;
				}
				else
				{
					mTurnFlag = -1;
				}
				// Angles above 135, above 70, above 30, or 30 and less each go first to
				// STATE_TURN_PRO with the bucket's bound as the angle to leave. The last bucket
				// closes to under 5 degrees and goes to STATE_TURN_WALK with no turn clip.
				if(tempAngleRes > 135f)
				{
					mCurrentProTurn = 135f;
					mLastState = INTERACT_STATE_DOG.STATE_TURN_BACK;
					mNeedTurnState = INTERACT_STATE_DOG.STATE_TURN_BACK;
					ChangeState(INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
				}
				else if(tempAngleRes > 70f)
				{
					mCurrentProTurn = 70f;
					mNeedTurnState = BehaviourInteractDog.INTERACT_STATE_DOG.STATE_TURN_SIXTY;
					mLastState = BehaviourInteractDog.INTERACT_STATE_DOG.STATE_TURN_SIXTY;
					ChangeState(BehaviourInteractDog.INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
				}
				else if(tempAngleRes > 30f)
				{
					mCurrentProTurn = 30f;
					mNeedTurnState = BehaviourInteractDog.INTERACT_STATE_DOG.STATE_TURN_THIRTY;
					mLastState = BehaviourInteractDog.INTERACT_STATE_DOG.STATE_TURN_THIRTY;
					ChangeState(BehaviourInteractDog.INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
				}
				else
				{
					mCurrentProTurn = 0f;
					mLastState = INTERACT_STATE_DOG.STATE_DIRECTION;
					mNeedTurnState = INTERACT_STATE_DOG.STATE_TURN_WALK;
					ChangeState(INTERACT_STATE_DOG.STATE_TURN_PRO, owner);
				}
			}
				break;
			case INTERACT_STATE_DOG.STATE_TURN_WALK:
			{
					// Keeps yawing at 90 degrees per second toward the target and switches to
					// STATE_MOVE within 5 degrees or after 0.2 seconds, whichever comes first.
					Vector3 tempFaceDir1 = (mParentTransform.rotation*Vector3.forward).normalized;
					Vector3 tempLookDir1 = (mTargetDog.transform.parent.position-mParentTransform.position).normalized;
					if(Vector3.Cross(tempFaceDir1, tempLookDir1).y > 0)
					{
						mTurnFlag = 1;
					}
					else
					{
						mTurnFlag = -1;
					}
					mParentTransform.Rotate(0f, 90*Time.deltaTime*mTurnFlag, 0f);
					if(Vector3.Angle(tempFaceDir1, tempLookDir1) < 5f || mStateTime > 0.2f)
					{
						ChangeState(INTERACT_STATE_DOG.STATE_MOVE, owner);
					}
			}
			break;
			case INTERACT_STATE_DOG.STATE_IDLE:
			{
				//记录两只宠物的距离
				float tempDis = Vector3.Distance(owner.transform.parent.position, mTargetDog.transform.parent.position);
				//宠物1面朝向
				Vector3 tempFaceDir2 = (mParentTransform.rotation * Vector3.forward).normalized;
				//宠物2朝向
				Vector3 tempLookDir2 = (mTargetDog.transform.parent.position - mParentTransform.position).normalized;

				//宠物1与宠物2的相对朝向
				if(Vector3.Angle(tempFaceDir2, tempLookDir2) > 5f)
				{
					// Facing is settled first, so distance is checked only once within 5 degrees.
					ChangeState(INTERACT_STATE_DOG.STATE_DIRECTION, owner);
					break;
				}
				//太远
				if(tempDis > 4f)
				{	
					// Beyond 4 the pet approaches and under 3 it backs off, so 3 to 4 inclusive is
					// the band where sidestepping or interaction is decided.
					ChangeState(INTERACT_STATE_DOG.STATE_MOVE, owner);
					
					break;
				}
				//太近
				if(tempDis < 3f)
				{

					ChangeState(INTERACT_STATE_DOG.STATE_BACK, owner);
					break;
				}
				
				
				//界于两者之间
				Vector3 tempForward = mTargetDog.transform.parent.rotation * Vector3.forward;
				// tempOwnForward holds the owner's forward. A positive dot means both pets face roughly
				// the same way, so the owner sidesteps. Only opposed facings start the
				// interaction.
				Vector3 tempOwnForward = mParentTransform.rotation * Vector3.forward;
				//两只宠物的朝向相同
				if(Vector3.Dot(tempForward.normalized, tempOwnForward.normalized) > 0)
				{
					// The sign of the cross product's y picks which side to step toward.
					if(Vector3.Cross(tempForward, tempOwnForward).normalized.y < 0)
					{
						ChangeState(INTERACT_STATE_DOG.STATE_RIGHT, owner);
					}
					else
					{
						ChangeState(INTERACT_STATE_DOG.STATE_LEFT, owner);
					}
					
				}
				else
				{
					ChangeState(INTERACT_STATE_DOG.STATE_INTERATER, owner);
				}
			}
				break;
			case INTERACT_STATE_DOG.STATE_MOVE:
			{
				mInteractPos = mTargetDog.transform.parent.position;
				
				Vector3 tempFaceDir3 = (mParentTransform.rotation*Vector3.forward).normalized;
				Vector3 tempLookDir3 = (mTargetDog.transform.parent.position-mParentTransform.position).normalized;
				// Drifting more than 10 degrees off the target sends the pet back to idle to turn
				// again.
				if(Vector3.Angle(tempFaceDir3, tempLookDir3) > 10f )
				{
					ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
				}
				
				// The parent is aimed at the target only while the manager's CurrentSMState is
				// "Move".
				if(petManager.CurrentSMState == "Move")
				{
					mParentTransform.LookAt(mTargetDog.transform);
				}
				
				float tempDistance = Vector3.Distance(owner.transform.parent.position, mTargetDog.transform.parent.position);
				// Bands are measured past the 4-unit stop: within distanceToWalk beyond it the pet
				// walks, and farther out it runs at runSpeed. A frame whose clip isn't playing
				// only starts it, and later frames move the parent forward by speed * 50 *
				// deltaTime.
				if(tempDistance >= 4)
				{
					if(tempDistance < GameDefines.distanceToWalk + 4)
					{	
						if(!mOwnerAnim.IsPlaying("golden_move_walk"))
						{
							mOwnerAnim["golden_move_walk"].wrapMode = WrapMode.Loop;
							mOwnerAnim["golden_move_walk"].layer = 0;
							AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_walk", 0.1f, PlayMode.StopSameLayer);
						}
						else
						{
							TransformManager.Instance.UpdatePosition(mParentTransform, owner.transform.parent.position + owner.transform.parent.rotation*Vector3.forward*GameDefines.walkSpeed*50f*Time.deltaTime);
						}
						
					}
					else if(tempDistance < GameDefines.walkDistance + 4)
					{
						if(!mOwnerAnim.IsPlaying("golden_move_run"))
						{
							mOwnerAnim["golden_move_run"].wrapMode = WrapMode.Loop;
							mOwnerAnim["golden_move_run"].layer = 0;
							AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_run", 0.1f, PlayMode.StopSameLayer);
						}
						else
						{
							TransformManager.Instance.UpdatePosition(mParentTransform, owner.transform.parent.position + owner.transform.parent.rotation*Vector3.forward * GameDefines.runSpeed*50f*Time.deltaTime);
						}
					}
					else
					{
						if(!mOwnerAnim.IsPlaying("golden_move_run"))
						{
							mOwnerAnim["golden_move_run"].wrapMode = WrapMode.Loop;
							mOwnerAnim["golden_move_run"].layer = 0;
							AnimationManager.Instance.CrossFade(mOwnerAnim, "golden_move_run", 0.1f, PlayMode.StopSameLayer);
						}
						else
						{
							TransformManager.Instance.UpdatePosition(mParentTransform, owner.transform.parent.position + owner.transform.parent.rotation*Vector3.forward*GameDefines.runSpeed*50f*Time.deltaTime);
						}
				
					}
				}
				else
				{
					// Within 4 units it drops to idle, which then chooses between backing off,
					// sidestepping and interacting.
					ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
				}
			}
				break;
			case INTERACT_STATE_DOG.STATE_BACK:
				// Faces the target and backs away at one unit per second until more than 3 units
				// apart.
				mParentTransform.LookAt(mTargetDog.transform);
				TransformManager.Instance.UpdatePosition(mParentTransform, mParentTransform.position + Time.deltaTime * (mParentTransform.rotation * Vector3.back));
				if(Vector3.Distance(mParentTransform.position, mTargetDog.transform.parent.position) > 3f)
				{
					ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
				}
				break;
			case INTERACT_STATE_DOG.STATE_FORWARD:
				break;
			case INTERACT_STATE_DOG.STATE_LEFT:
				// Leaves to idle beyond 4 units. Otherwise it faces the target and shifts sideways
				// by InteractTurnSpeed per frame (not scaled by deltaTime), circling it until the
				// facings oppose, dot below 0, when idle can start the interaction.
				if(Vector3.Distance(mParentTransform.position, mTargetDog.transform.parent.position) > 4f)
				{
					ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
				}
				else
				{
					mParentTransform.LookAt(mTargetDog.transform);
				
					TransformManager.Instance.UpdatePosition(mParentTransform, owner.transform.parent.position + GameDefines.InteractTurnSpeed*(owner.transform.parent.rotation*Vector3.left));
					Vector3 tempFaceDir1 = mTargetDog.transform.rotation * Vector3.forward;
					Vector3 tempFaceDir2 = owner.transform.rotation * Vector3.forward;
					if(Vector3.Dot(tempFaceDir1.normalized, tempFaceDir2.normalized) < 0)
					{
						ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
					}
					break;
				}
				break;
			case INTERACT_STATE_DOG.STATE_RIGHT:
				// Same sidestep as STATE_LEFT, stepping along the parent's right vector.
				if(Vector3.Distance(mParentTransform.position, mTargetDog.transform.parent.position) > 4f)
				{
					ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
				}
				else
				{
					mParentTransform.LookAt(mTargetDog.transform);
					TransformManager.Instance.UpdatePosition(mParentTransform, mParentTransform.position + GameDefines.InteractTurnSpeed*(mParentTransform.rotation*Vector3.right));
					Vector3 tempFaceDir1 = mTargetDog.transform.parent.rotation * Vector3.forward;
					Vector3 tempFaceDir2 = mParentTransform.rotation * Vector3.forward;
					if(Vector3.Dot(tempFaceDir1.normalized, tempFaceDir2.normalized) < 0)
					{
						ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
					}
					break;
				}
				break;
			case INTERACT_STATE_DOG.STATE_INTERATER:
				// Without a list or its clip there is nothing to time, so the state does not advance.
				if(mCurrentAnimList == null || owner.animation[mCurrenAnim] == null)
				{
					Debuger.Log("mmmmmmmmmmmmmmmmmmmm"+mCurrenAnim);
					break;
				}
				// Each clip is timed by its own length rather than by animation events.
				mCurrentTime += Time.deltaTime;
				if(mCurrentTime > owner.animation[mCurrenAnim].length)
				{
					//当前偏移过大
					if(Vector3.Distance(mParentTransform.position, mTargetDog.transform.parent.position) > 4f)
					{
						// Drifting past 4 units aborts the list to idle, which also resets the
						// counters.
						mCurrentTime = 0;
						ChangeState(INTERACT_STATE_DOG.STATE_IDLE, owner);
						break;
					}
					//正常情况
					mCurrentTime = 0;
					mCurentIndex ++;
					if(mCurentIndex >= mCurrentAnimList.Count)
					{
						// At list end the pet either stops or re-enters STATE_INTERATER, which
						// picks and counts a new list. Stopping sets the manager's end flags and
						// keeps this state; because > is tested against limits one above
						// interactAnimTime, interactAnimTime + 2 lists play.
						if(mCurrentPlayTime >mPlayTime || mCurrentInteractTime > mInteractTime)
						{
	
							petManager.mShouldEndInteract = true;
							petManager.mIsInteractState = false;
							petManager.mCurrentInteractAction = null;
							break;
						}
							mCurentIndex = 0;

								ChangeState(INTERACT_STATE_DOG.STATE_INTERATER, owner);
						
					}
					else
					{
						// Later cells are played the same way as the first, and their timer
						// restarts from zero.
						mCurrenAnim = ((ActionAnimationConfig.AnimationCell)mCurrentAnimList[mCurentIndex]).animationName;
						mCurrenAnimTime = ((ActionAnimationConfig.AnimationCell)mCurrentAnimList[mCurentIndex]).loopTime;
						mOwnerAnim[mCurrenAnim].wrapMode = WrapMode.ClampForever;
						mOwnerAnim[mCurrenAnim].layer = 0;
						AnimationManager.Instance.CrossFade(mOwnerAnim, mCurrenAnim, 0.1f, PlayMode.StopSameLayer);
						mCurrentTime = 0;
					}
				}
				break;
			}
		}
	}
	
	public BehaviourInterface Create(GameObject owner)
	{
		// Each owner gets its own instance; the root bone is looked up at the child path
		// "Null/Bip01".
		BehaviourInteractDog behaviour = new BehaviourInteractDog();
		behaviour.petManager = (AllPetManager)owner.GetComponent("AllPetManager");
		behaviour.mOwnerAnim = owner.animation;
		behaviour.mOwnerTrans = owner.transform;
		behaviour.mParentTransform = owner.transform.parent;
		behaviour.mRootBoneTransform = owner.transform.Find("Null/Bip01");
		return behaviour;
	}
}
