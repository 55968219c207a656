// Stand-in for the Unity engine: Vector3 and Quaternion, which src only holds as field types
// (FStageTransform).
namespace UnityEngine
{
    public struct Vector3
    {
    }

    public struct Quaternion
    {
    }
}
