/*
 * Runs a pet's furniture interaction as a small state machine. XML supplies one or more animation
 * sequences. Start picks one at random and plays its clips in order, each for the clip length
 * times its loop count. Create builds a per-owner instance that shares the parsed sequences and
 * caches the owner's components, and Start reads the target point from AllPetManager. Update
 * returns false only when mPlayTime is 1 and the last clip of a sequence has finished. Otherwise a
 * new random sequence begins each time the current one ends. ADJUST turns the parent toward the
 * target and then hands over to PLAY on the next update.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Xml;
using LaserFrameWork;
public class BehaviourFurniture : BehaviourInterface
{
	public enum INTERACT_STATE
	{
		ADJUST,
		PLAY
	}
	public ArrayList mAnimationList;
	public BehaviourFurniture.INTERACT_STATE mCurState;
	public Vector3 mTargetPosition;
	public int mCurrentIndex;
	public int mCurrentCount;
	public int mPlayListIndex;
	public ArrayList mCurrentAnimationList;
	public float mTime;
	public int mPlayTime;
	public AllPetManager petManager;
	public Animation mOwnerAnim;
	public Transform mRootBone;
	public Transform mOwnerTrans;
	public Transform mParentTrans;
	public bool mIsStartState;
	public void LoadXML (XmlElement element)
	{
		this.mAnimationList = new ArrayList ();
		// A time value of 1 ends the behaviour after one sequence. Any other value keeps picking
		// new sequences with no end.
		this.mPlayTime = int.Parse (element.GetAttribute ("time"));
		XmlNodeList childNodes = element.ChildNodes;
		for (int i = 0; i < childNodes.Count; i++) {
			XmlElement xmlElement = (XmlElement)childNodes [i];
			if (xmlElement.Name == "AnimationList") {
				// Each AnimationList element adds one sequence, so several elements give the
				// random choice more options.
				this.LoadAnimList (xmlElement);
			}
		}
	}
	public void LoadAnimList (XmlElement element)
	{
		XmlNodeList childNodes = element.ChildNodes;
		ArrayList animList = new ArrayList ();
		for (int i = 0; i < childNodes.Count; i++) {
			XmlElement xmlElement = (XmlElement)childNodes [i];
			if (xmlElement.Name == "animation") {
				AnimDes animDes = new AnimDes ();
				animDes.Name = xmlElement.GetAttribute ("name");
				// The loop count must be a whole number; playback time is clip length multiplied
				// by this count.
				animDes.LoopTime = int.Parse (xmlElement.GetAttribute ("looptime"));
				animList.Add (animDes);
			}
		}
		this.mAnimationList.Add (animList);
	}
	public void Start (GameObject owner)
	{
		this.mTargetPosition = this.petManager.mFurniInterInfo.target_point;
		this.ChangeState (BehaviourFurniture.INTERACT_STATE.PLAY);
	}
	public bool Update (GameObject owner)
	{
		return this.UpdateState ();
	}
	public void LateUpdate (GameObject owner)
	{
	}
	public void End (GameObject owner)
	{
		// The -1 values are placeholders. Entering PLAY sets both fields again before they are
		// read.
		this.mCurrentIndex = -1;
		this.mCurrentCount = -1;
		this.mTime = 0f;
	}
	public void SendMessage (StateMessageData data)
	{
	}
	public void SetVales (InstructionData data)
	{
	}
	public void SetPathInfo (bool flag)
	{
	}
	public void SetStartInfo (bool flag)
	{
		this.mIsStartState = flag;
	}
	public void ChangeState (BehaviourFurniture.INTERACT_STATE state)
	{
		switch (state) {
		case BehaviourFurniture.INTERACT_STATE.ADJUST:
		{
			// The target's x and z are used with the parent's own height, so LookAt turns the
			// parent only around the vertical axis and does not tilt it.
			Vector3 worldPosition = new Vector3 (this.mTargetPosition.x, this.mParentTrans.position.y, this.mTargetPosition.z);
			Debuger.Log (worldPosition + this.mParentTrans.gameObject.name);
			this.mParentTrans.LookAt (worldPosition);
			break;
		}
		case BehaviourFurniture.INTERACT_STATE.PLAY:
			// The integer Random.Range excludes its upper bound, so the index runs from 0 to
			// Count-1.
			this.mPlayListIndex = UnityEngine.Random.Range (0, this.mAnimationList.Count);
			this.mCurrentAnimationList = (ArrayList)this.mAnimationList [this.mPlayListIndex];
			this.mCurrentIndex = 0;
			this.mCurrentCount = this.mCurrentAnimationList.Count;
			this.mOwnerAnim [((AnimDes)this.mCurrentAnimationList [this.mCurrentIndex]).Name].wrapMode = WrapMode.Loop;
			this.mOwnerAnim [((AnimDes)this.mCurrentAnimationList [this.mCurrentIndex]).Name].layer = 0;
			AnimationManager.Instance.PlayAnimation (this.mOwnerAnim, ((AnimDes)this.mCurrentAnimationList [this.mCurrentIndex]).Name);
			break;
		}
		this.mCurState = state;
	}
	public bool UpdateState ()
	{
		switch (this.mCurState) {
		case BehaviourFurniture.INTERACT_STATE.ADJUST:
			this.ChangeState (BehaviourFurniture.INTERACT_STATE.PLAY);
			break;
		case BehaviourFurniture.INTERACT_STATE.PLAY:
			this.mTime += Time.deltaTime;
			// A clip switches once mTime passes its length times its loop count. For example, a
			// 1.5-second clip with LoopTime 2 switches after 3 seconds.
			if (this.mTime > this.mOwnerAnim [((AnimDes)this.mCurrentAnimationList [this.mCurrentIndex]).Name].length * (float)((AnimDes)this.mCurrentAnimationList [this.mCurrentIndex]).LoopTime) {
				// The timer is reset before the next clip starts, so each clip is timed from zero
				// and any overshoot is dropped.
				this.mTime = 0f;
				this.mOwnerAnim.Stop (((AnimDes)this.mCurrentAnimationList [this.mCurrentIndex]).Name);
				// Before the last clip, play moves to the next clip with a crossfade. At the last
				// clip, it either ends or starts a new random sequence.
				if (this.mCurrentIndex < this.mCurrentCount - 1) {
					this.mCurrentIndex++;
					this.mOwnerAnim [((AnimDes)this.mCurrentAnimationList [this.mCurrentIndex]).Name].wrapMode = WrapMode.Loop;
					this.mOwnerAnim [((AnimDes)this.mCurrentAnimationList [this.mCurrentIndex]).Name].layer = 0;
					AnimationManager.Instance.CrossFade (this.mOwnerAnim, ((AnimDes)this.mCurrentAnimationList [this.mCurrentIndex]).Name);
				}
				else
				{
					if (this.mPlayTime == 1)
						return false;
					this.mPlayListIndex = UnityEngine.Random.Range (0, this.mAnimationList.Count);
					this.mCurrentAnimationList = (ArrayList)this.mAnimationList [this.mPlayListIndex];
					this.mCurrentIndex = 0;
					this.mCurrentCount = this.mCurrentAnimationList.Count;
					this.mOwnerAnim [((AnimDes)this.mCurrentAnimationList [this.mCurrentIndex]).Name].wrapMode = WrapMode.Loop;
					this.mOwnerAnim [((AnimDes)this.mCurrentAnimationList [this.mCurrentIndex]).Name].layer = 0;
					AnimationManager.Instance.CrossFade (this.mOwnerAnim, ((AnimDes)this.mCurrentAnimationList [this.mCurrentIndex]).Name);
				}
			}
			return true;
		}
		return true;
	}
	public BehaviourInterface Create (GameObject owner)
	{
		// The new instance holds the same mAnimationList object as the template, so sequences are
		// parsed once and shared by every instance.
		return new BehaviourFurniture {
			mAnimationList = this.mAnimationList,
			mPlayTime = this.mPlayTime,
			petManager = (AllPetManager)owner.GetComponent ("AllPetManager"),
			mOwnerAnim = owner.animation,
			mOwnerTrans = owner.transform,
			mRootBone = owner.transform.Find ("Null/Bip01"),
			mParentTrans = owner.transform.parent
		};
	}
}
