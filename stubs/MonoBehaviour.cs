// Stand-in for the Unity engine's MonoBehaviour, which no registry serves: an empty base class,
// so that a script's static members build and run outside the engine.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }
}
