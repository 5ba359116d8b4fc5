/*
 * Each frame steers the Rigidbody toward the current waypoint at a fixed speed and advances the
 * index once within one unit; after the last waypoint it stops, freezes the body and sets the
 * animator's "Check" flag.
 */
using UnityEngine;

public class MoveBack : MonoBehaviour {

	private Transform target;
	public bool ReachAtShip;
	public Transform[] WayPoints;
	public float Speed;
	public int CurWaypoint;
	public Vector3 Target, MoveDirection,Velocity;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!ReachAtShip) {
			if (CurWaypoint < WayPoints.Length) {
				Target = WayPoints [CurWaypoint].position;
				MoveDirection = Target - transform.position;
				Velocity = GetComponent<Rigidbody> ().velocity;

				// Within one unit the index advances, and the body keeps its current velocity for
				// this one frame.
				if (MoveDirection.magnitude < 1) {
					CurWaypoint++;
				} else {
					// For example, with Speed 5 and an offset of (3,0,4), the normalized direction
					// (0.6,0,0.8) gives a velocity of (3,0,4).
					Velocity = MoveDirection.normalized * Speed;
				}

			} else {
				Velocity = Vector3.zero;
				ReachAtShip = true;
			}
			GetComponent<Rigidbody> ().velocity = Velocity;
			transform.LookAt (Target);
			// This runs only on the frame ReachAtShip turns true, because later frames skip the
			// whole block.
			if (ReachAtShip) {
				Sit ();
				Debug.Log ("Sit");
			}


		} 
	}
	private void Sit (){
		transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		GetComponent<Animator> ().SetBool ("Check", true);
		Debug.Log("Rotate");
	}
}
