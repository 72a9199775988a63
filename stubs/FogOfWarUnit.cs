// Stand-in for the fog-of-war package's unit component (namespace FoW), which clears the fog in a
// circle around the object that carries it. Nothing is drawn: it keeps the circle's radius and
// counts how often the game asked it to refresh the circle.
namespace FoW
{
    public class FogOfWarUnit : UnityEngine.MonoBehaviour
    {
        /// <summary>Radius of the cleared circle, in world units.</summary>
        public float circleRadius = 512f;

        /// <summary>How many times UpdateCircleRadius was called.</summary>
        public int circleUpdates;

        public void UpdateCircleRadius()
        {
            circleUpdates++;
        }
    }
}
