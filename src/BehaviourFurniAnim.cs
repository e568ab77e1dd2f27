/*
 * Plays one named animation on the owner in a loop for a set number of loops and reports through
 * Update whether it is still running. LoadXML reads the clip name and loop count, Create copies
 * them into a new instance, and Start turns the loop count into seconds. Update adds frame time
 * until that length is reached, and End resets the timer.
 */
using UnityEngine;
using System.Xml;
using LaserFrameWork;
public class BehaviourFurniAnim : BehaviourInterface
{
	public string mAnimation;
	public float mPlayAnimTime;
	public float mAnimTime;
	public bool mIsStartState;
	public void LoadXML (XmlElement element)
	{
		XmlNodeList childNodes = element.ChildNodes;
		for (int i = 0; i < childNodes.Count; i++) {
			XmlElement xmlElement = (XmlElement)childNodes [i];
			if (xmlElement.Name == "animation") {
				this.mAnimation = xmlElement.GetAttribute ("name");
				// The looptime attribute must be a whole number; it stays a loop count until Start
				// scales it.
				this.mPlayAnimTime = (float)int.Parse (xmlElement.GetAttribute ("looptime"));
			}
		}
	}
	public void Start (GameObject owner)
	{
		// This scales the field in place, so Start should run once per instance. For example, 3
		// loops of a 2-second clip gives 6 seconds.
		this.mPlayAnimTime *= owner.animation [this.mAnimation].length;
		owner.animation [this.mAnimation].wrapMode = WrapMode.Loop;
		owner.animation [this.mAnimation].layer = 0;
		AnimationManager.Instance.CrossFade (owner.animation, this.mAnimation, 0.3f, PlayMode.StopSameLayer);
	}
	public void SendMessage (StateMessageData data)
	{
	}
	public bool Update (GameObject owner)
	{
		this.mAnimTime += Time.deltaTime;
		if (this.mAnimTime >= this.mPlayAnimTime) {
			return false;
		}
		// When the start flag is set, Update returns false on the first frame, whatever the timer
		// shows.
		if (this.mIsStartState) {
			return false;
		}
		return true;
	}
	public void LateUpdate (GameObject owner)
	{
	}
	public void End (GameObject owner)
	{
		this.mAnimTime = 0f;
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
	public BehaviourInterface Create (GameObject owner)
	{
		return new BehaviourFurniAnim {
			mAnimation = this.mAnimation,
			mPlayAnimTime = this.mPlayAnimTime
		};
	}
}
