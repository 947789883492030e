using System.Windows.Forms;

namespace GPX
{
  /// <summary>
  /// The track view.
  /// </summary>
  public class TrackControl : UserControl
  {
    public delegate void WayPointSelectedEventHandler(object sender, WayPointSelectedEventArgs e);

    /// <summary>Raised with the waypoint that a click in the view selected.</summary>
    public event WayPointSelectedEventHandler WayPointSelected;

    protected virtual void OnWayPointSelected(WayPointSelectedEventArgs e)
    {
      if (WayPointSelected != null)
        WayPointSelected(this, e);
    }
  }
}
