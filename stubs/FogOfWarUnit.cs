// Stand-in for the fog-of-war package's unit component (namespace FoW), which clears the fog in a
// circle around the object that carries it. Nothing is drawn and nothing is kept.
namespace FoW
{
    public class FogOfWarUnit : UnityEngine.MonoBehaviour
    {
        public void UpdateCircleRadius()
        {
        }
    }
}
