using UnityEngine;

public class PointToDirection : MonoBehaviour
{
    public Transform PickP, DropPoint;
    public bool flagPd;
    // Update is called once per frame
    void Update()
    {
        // flagPd false points at the pickup and true points at the drop point.
        if(!flagPd)
        transform.LookAt(PickP);
        else
        transform.LookAt(DropPoint);
    }
}
