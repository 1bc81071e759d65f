// Stand-ins for the third-party pieces the scripts touch: Unity Standard Assets' cross-platform
// input (GetAxis only), the Amplify Motion blur effect and the road tool's marker script, each
// a plain component with the fields the scripts read.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        public static float GetAxis(string name) => Input.GetAxis(name);
    }
}

public class AmplifyMotionEffect : MonoBehaviour
{
    public float MinVelocity;
}

public class MarkerScript : MonoBehaviour
{
    public RoadObject objectScript = new RoadObject();

    public class RoadObject
    {
        public int materialType;
        public float surfaceOpacity = 1f;
    }
}
