/*
 * Makes an object trail a target: setTarget snaps it to a point distance units behind the target,
 * and after that each frame eases it toward that point and turns it to face the target.
 */
using UnityEngine;
public class HumanManager : MonoBehaviour {

	private GameObject target;
	private float humanSpeed = GameDefines.STREET_HUMAN_SPEED;
	private float distance = GameDefines.STREE_HUMAN_DISTANCE;

	void Start () {
	}

	void Update () {
		Vector3 targetLoc = target.transform.TransformPoint(0,0,-distance);
		transform.position = Vector3.Lerp(transform.position, targetLoc, Time.deltaTime * humanSpeed);
		transform.LookAt(target.transform);
	}

	public void setTarget(GameObject obj){
		target = obj;
		transform.position = target.transform.TransformPoint(0,0,-distance);
	}
}
