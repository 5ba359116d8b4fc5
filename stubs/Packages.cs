// Stand-ins for two asset-store packages the scripts use: SWS, the waypoint path mover (PathManager,
// splineMove), and RCC, the car controller (RCC_Settings, RCC_CarControllerV3). Plain holders of
// what the scripts set and read: no tweening along paths, no car physics.
using UnityEngine;

namespace SWS
{
    public class PathManager : MonoBehaviour { }

    public class splineMove : MonoBehaviour
    {
        public PathManager pathContainer;
        public bool paused;

        public void SetPath(PathManager path) => pathContainer = path;
        public void Pause(float seconds) => paused = true;
    }
}

public class RCC_Settings
{
    public static RCC_Settings Instance { get; } = new RCC_Settings();
    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}

public class RCC_CarControllerV3 : MonoBehaviour
{
    public bool canControl = true;
    public float speed;
}
