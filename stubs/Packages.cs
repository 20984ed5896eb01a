// Stand-ins for two engine packages: the Curvy spline package, whose SplineController is an empty
// component here, and the Standard Assets car scripts, which ScoreManager imports but never uses.
namespace FluffyUnderware.Curvy.Controllers
{
    public class SplineController : UnityEngine.MonoBehaviour { }
}

namespace UnityStandardAssets.Vehicles.Car { internal class Unused { } }
