using System.Collections;
using UnityEngine;

/// <summary>
/// Keeps the map camera over its target, from the next frame on: a party, a location, or the
/// party or location that a unit belongs to. The camera keeps its own depth.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    [HideInInspector]
    public Transform Target;

    private void Start()
    {
        StartCoroutine(Follow());
    }

    IEnumerator Follow()
    {
        while (true)
        {
            if (Target != null)
            {
                transform.position = new Vector3(Target.position.x, Target.position.y, transform.position.z);
            }
            yield return null;
        }
    }

    public void ChangeTarget(Party _party)
    {
        Target = _party.transform;
    }

    public void ChangeTarget(Location _location)
    {
        Target = _location.transform;
    }

    /// <summary>
    /// Looks for the unit in the player's parties, then in the garrisons of the locations. A unit
    /// in none of them leaves the camera where it is.
    /// </summary>
    public void ChangeTarget(Unit _unit)
    {
        foreach (Party _party in Lists.PlayerPartyList)
        {
            if (_party.UnitsAttached.Contains(_unit))
            {
                ChangeTarget(_party);
                return;
            }
        }

        foreach (Location _location in Lists.MainLocationList)
        {
            if (_location.UnitsAttached.Contains(_unit))
            {
                ChangeTarget(_location);
                return;
            }
        }
    }
}
