// Stand-in for the Unity engine's UI and navigation components (UnityEngine.UI, UnityEngine.AI):
// plain values, nothing drawn or steered.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour { }
}
