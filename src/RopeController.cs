/*
 * Holds a human and a rope end set from outside. isHitDown, on the frame the given mouse button
 * goes down, casts one ray from the cursor and reports whether the nearest hit's transform is
 * obj's.
 */
using UnityEngine;
public class RopeController : MonoBehaviour {
	public float distanceToCamera = 5.0f;
	private GameObject petController;
	private GameObject human;
	private GameObject ropeEnd;
	private Vector3 screenSpace;
	private Vector3 screenPosition;
	private Vector3 offsetPosition = Vector3.zero;
	private enum _STATE{
		FOLLOWING,
		DRAGGING,
	}

	private _STATE state;

	public void setHuman(GameObject obj){
		human = obj;
	}
	public void setRopeEnd(GameObject obj){
		ropeEnd = obj;
	}
	public void initRopeController(){
	}

	public bool isHitDown(GameObject obj, int button){

		//detect mouse down
		if(Input.GetMouseButtonDown(button)){
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			RaycastHit hit;
			if(Physics.Raycast( ray, out hit)){
				if(hit.transform == obj.transform)
					return true;
			}
		}
		return false;
	}
}
