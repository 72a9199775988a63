using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Walks the party on this object over the map, one tile at a time along an A* path (Tile's
/// gCost, hCost and parentCoords), at a speed set by each tile's movementSpeed, and halts while
/// time is paused. A player party uncovers the locations and parties within sight as it goes, and
/// a walk that ends on a rival hideout opens its attack briefing.
/// </summary>
public class PartyMovement : MonoBehaviour
{
    // World units per second on a tile of movementSpeed 1; a tile is WorldMapHex.tileWidth wide.
    const float baseSpeed = 256f;
    // Distance, in world units, at which a player party uncovers locations and parties.
    const float sightRange = 640f;

    private void Start()
    {
        RevealSurroundings();
    }

    public void SideBoxMove(Tile _tile)
    {
        StopAllCoroutines();
        StartCoroutine(MoveTo(_tile, null));
    }

    /// <summary>
    /// Follows the target party: the path is taken again after every tile, towards where the
    /// target stands then.
    /// </summary>
    public void SideBoxMove(Party _party)
    {
        StopAllCoroutines();
        StartCoroutine(MoveTo(null, _party));
    }

    IEnumerator MoveTo(Tile _tile, Party _targetParty)
    {
        while (true)
        {
            Tile _start = WorldMapHex.instance.GetTileAtPosition(transform.position);
            Tile _goal = _tile;

            if (_targetParty != null)
            {
                _goal = WorldMapHex.instance.GetTileAtPosition(_targetParty.transform.position);
            }

            List<Tile> _path = FindPath(_start, _goal);

            if (_path.Count == 0)
            {
                // Already there, or no way through: end on the centre of the current tile.
                yield return StepTo(_start);
                ArriveAt(_start);
                yield break;
            }

            yield return StepTo(_path[0]);
        }
    }

    IEnumerator StepTo(Tile _next)
    {
        Vector3 _target = _next.transform.position;
        float _speed = baseSpeed * _next.movementSpeed;

        while (transform.position != _target)
        {
            // The party halts while the world clock is paused.
            if (!TimePanel.instance.timePaused)
            {
                transform.position = Vector3.MoveTowards(transform.position, _target, _speed * Time.deltaTime);
            }
            yield return null;
        }

        RevealSurroundings();
    }

    /// <summary>
    /// At the end of its walk on a rival hideout's tile, the party is met by the hideout's attack
    /// briefing. Time pauses, as it does for the player's own hideout.
    /// </summary>
    void ArriveAt(Tile _tile)
    {
        RaiderHideout _hideout = _tile.GetComponent<RaiderHideout>();

        if (_hideout == null || _hideout.isPlayerBase)
        {
            return;
        }

        if (!TimePanel.instance.timePaused)
        {
            TimePanel.instance.PauseTime(false);
        }
        BanditBaseWindow.instance.Open(_hideout, GetComponent<Party>(), null);
    }

    /// <summary>
    /// A* over the hex grid. The path runs from the tile after _start to _goal; it is empty when
    /// the party is already on _goal or no passable way leads there. A step costs 10 divided by
    /// the movementSpeed of the tile entered.
    /// </summary>
    List<Tile> FindPath(Tile _start, Tile _goal)
    {
        List<Tile> _path = new List<Tile>();
        WorldMapHex _map = WorldMapHex.instance;

        if (_start == _goal || !_goal.allowMovement)
        {
            return _path;
        }

        foreach (Tile _tile in _map.TileGrid)
        {
            _tile.gCost = int.MaxValue;
            _tile.hCost = 0;
        }

        List<Tile> _open = new List<Tile>();
        HashSet<Tile> _closed = new HashSet<Tile>();
        Vector2 _goalCoords = _map.GetTileCoords(_goal);

        _start.gCost = 0;
        _start.hCost = _map.GetHexDistance(_map.GetTileCoords(_start), _goalCoords) * 5;
        _open.Add(_start);

        while (_open.Count > 0)
        {
            Tile _current = _open[0];

            foreach (Tile _tile in _open)
            {
                if (_tile.fCost < _current.fCost || (_tile.fCost == _current.fCost && _tile.hCost < _current.hCost))
                {
                    _current = _tile;
                }
            }

            _open.Remove(_current);
            _closed.Add(_current);

            if (_current == _goal)
            {
                break;
            }

            Vector2 _currentCoords = _map.GetTileCoords(_current);

            foreach (Tile _neighbour in _map.GetNeighbours(_current))
            {
                if (!_neighbour.allowMovement || _closed.Contains(_neighbour))
                {
                    continue;
                }

                int _cost = _current.gCost + Mathf.RoundToInt(10 / _neighbour.movementSpeed);

                if (_cost < _neighbour.gCost)
                {
                    _neighbour.gCost = _cost;
                    _neighbour.hCost = _map.GetHexDistance(_map.GetTileCoords(_neighbour), _goalCoords) * 5;
                    _neighbour.parentCoords = _currentCoords;

                    if (!_open.Contains(_neighbour))
                    {
                        _open.Add(_neighbour);
                    }
                }
            }
        }

        if (!_closed.Contains(_goal))
        {
            return _path;
        }

        Tile _step = _goal;

        while (_step != _start)
        {
            _path.Insert(0, _step);
            _step = _map.TileGrid[(int)_step.parentCoords.y, (int)_step.parentCoords.x];
        }

        return _path;
    }

    /// <summary>
    /// For a player party: marks the locations and parties within sight range as discovered.
    /// </summary>
    void RevealSurroundings()
    {
        if (!Lists.PlayerPartyList.Contains(GetComponent<Party>()))
        {
            return;
        }

        foreach (Location _location in Lists.MainLocationList)
        {
            if (Vector3.Distance(_location.LocationVector, transform.position) <= sightRange)
            {
                _location.locationDiscovered = true;
            }
        }

        foreach (Party _party in Lists.MainPartyList)
        {
            if (Vector3.Distance(_party.transform.position, transform.position) <= sightRange)
            {
                _party.partyDiscovered = true;
            }
        }
    }
}
