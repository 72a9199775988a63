// Stand-in for the fog-of-war package's unit component (namespace FoW), which clears the fog in a
// circle around the object that carries it. Nothing is drawn: it counts how often the game asked
// it to refresh the circle.
namespace FoW
{
    public class FogOfWarUnit : UnityEngine.MonoBehaviour
    {
        /// <summary>How many times UpdateCircleRadius was called.</summary>
        public int circleUpdates;

        public void UpdateCircleRadius()
        {
            circleUpdates++;
        }
    }
}
