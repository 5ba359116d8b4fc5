/*
 * Walks a passenger's Rigidbody through the waypoints at a fixed speed and advances the index once
 * within one unit of each. When the list runs out, it zeroes the velocity, marks arrival and calls
 * Sit once, after which Update does nothing.
 */
using UnityEngine;
using System.Collections;

public class PasangerMove : MonoBehaviour {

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

				// Inside one unit the index advances but the previous Rigidbody velocity is
				// reapplied this frame. For example, Speed 4 and offset (0,0,8) give a velocity of
				// (0,0,4).
				if (MoveDirection.magnitude < 1) {
					CurWaypoint++;
				} else {
					Velocity = MoveDirection.normalized * Speed;
				}

			} else {
				Velocity = Vector3.zero;
				ReachAtShip = true;
			}
			GetComponent<Rigidbody> ().velocity = Velocity;
			transform.LookAt (Target);
			if (ReachAtShip) {
				Sit ();
				Debug.Log ("Sit");
			}


		} 
	}
	/// <summary>
	/// This is a coroutine, so it needs StartCoroutine to run. After three seconds it assigns the
	/// bitwise complement of FreezeAll, which clears the freeze bits, and resets "Check".
	/// </summary>
	IEnumerator WalkOn() 
	{
		yield return new WaitForSeconds (3);
		transform.GetComponent<Rigidbody> ().constraints = ~RigidbodyConstraints.FreezeAll;
		GetComponent<Animator> ().SetBool ("Check", false);

	}
	/// <summary>
	/// Destroy takes effect at the end of the frame, so the GetComponent below still finds the
	/// Rigidbody.
	/// </summary>
	private void Sit (){
		Destroy(GetComponent<Rigidbody>());
		GetComponent<Animator>().enabled=false;
		transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		Debug.Log("Rotate");
	}
}
