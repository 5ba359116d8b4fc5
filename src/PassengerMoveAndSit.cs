/*
 * Moves a rigidbody through the children of the scene object "CheckPoints", in child order,
 * steering straight at each and advancing once within one unit. After the last one it halts,
 * freezes the body and sets the animator's "Check" flag. Three seconds later it unfreezes, clears
 * the flag and hands control to PasangerMove by disabling itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PassengerMoveAndSit : MonoBehaviour
{
    Transform target;
    public bool ReachAtShip;

    public GameObject[] WayPoints;
    public float Speed;
    public int CurWaypoint = 0;
    public Vector3 Target;
    public Vector3 MoveDirection;
    public Vector3 Velocity;

    Transform CPs;
    Transform Child;

    int i = 0;
    int j = 0;
    int TotalCheckPoints = 0;

    int count = 0;

    void Awake()
    {
        GetAllCheckpoints();
    }

    void GetAllCheckpoints()
    {
        CPs = GameObject.Find("CheckPoints").transform;
        TotalCheckPoints = CPs.childCount;
        count = TotalCheckPoints;
        Debug.Log("chechpointCount " + TotalCheckPoints);
        WayPoints = new GameObject[TotalCheckPoints];

        for (int i = 0; i < TotalCheckPoints; i++)
        {
            WayPoints[i] = CPs.GetChild(i).gameObject;
        }
    }

    void Update()
    {
        if (ReachAtShip == false)
        {
            if (CurWaypoint < WayPoints.Length)
            {
                Target = WayPoints[CurWaypoint].transform.position;
                MoveDirection = Target - transform.position;
                Velocity = GetComponent<Rigidbody>().velocity;

                // On the advancing frame the body's current velocity is written back unchanged.
                // For example, at 0.8 units from waypoint 0, CurWaypoint becomes 1 and the
                // passenger keeps its previous motion for that frame.
                if (MoveDirection.magnitude < 1)
                {
                    CurWaypoint++;
                }
                else
                {
                    Velocity = MoveDirection.normalized * Speed;
                }
            }
            else
            {
                // Target still holds the last waypoint here, so LookAt keeps facing it.
                Velocity = Vector3.zero;
                ReachAtShip = true;
            }
            GetComponent<Rigidbody>().velocity = Velocity;
            transform.LookAt(Target);

            // Sit runs only once, because ReachAtShip is now true and Update skips all movement
            // from the next frame.
            if (ReachAtShip == true)
            {
                Sit();
                Debug.Log("Sit");
            }
        }
    }

    IEnumerator WalkOn()
    {
        yield return new WaitForSeconds(3);
        transform.GetComponent<Rigidbody>().constraints = ~RigidbodyConstraints.FreezeAll;
        GetComponent<Animator>().SetBool("Check", false);
        GetComponent<PasangerMove>().enabled = true;
        GetComponent<PassengerMoveAndSit>().enabled = false;
    }

    private void Sit()
    {
        transform.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
        GetComponent<Animator>().SetBool("Check", true);
        StartCoroutine(WalkOn());
        Debug.Log("Rotate");
    }
}
