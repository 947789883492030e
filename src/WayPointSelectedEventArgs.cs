/*
 * Carries the waypoint that was selected to handlers of a waypoint selection event.
 */
using System;

namespace GPX
{
  public class WayPointSelectedEventArgs : EventArgs
  {
    private readonly WayPoint _SelectedWaypoint;

    public WayPointSelectedEventArgs(WayPoint selectedWaypoint)
    {
      _SelectedWaypoint = selectedWaypoint;
    }

    public WayPoint SelectedWaypoint { get { return _SelectedWaypoint; } }
  }
}
