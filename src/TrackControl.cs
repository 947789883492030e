/*
 * Plots the active segment's waypoints as two chosen quantities against each other, such as
 * longitude against latitude or distance against elevation, with the track line, points of
 * interest and photo thumbnails drawn over them. Each paint and each click first filters the
 * waypoints to the shown range, then Fit computes a centre and scale from their extents, and
 * ToScreen maps values to pixels with that fit and the zoom; the click handler refits so its hit
 * test uses the same pixels the paint drew. The settings are plain fields that MapForm sets from
 * its dialogs and take effect on the next paint. A clicked waypoint is highlighted and announced
 * through WayPointSelected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GMap.NET;
using Size = System.Drawing.Size;

namespace GPX
{
  /// <summary>
  /// The track view. It draws the shown waypoints of the active segment, the points of interest
  /// and the photos with the settings of the Display and Axes dialogs, kept under the dialogs'
  /// property names, and selects the photo or waypoint that is clicked.
  /// </summary>
  public class TrackControl : UserControl
  {
    /// <summary>
    /// Handler type for WayPointSelected; the event carries the waypoint chosen by a click.
    /// </summary>
    public delegate void WayPointSelectedEventHandler(object sender, WayPointSelectedEventArgs e);

    #region Fields

    // Pixels kept free around the plot, and how near a click must come to a waypoint.
    private const int PlotMargin = 10;
    private const double SelectRadius = 5;

    /// <summary>
    /// Starts empty, so the view paints nothing until a file is loaded. Points of interest reuse
    /// TrackSegment only as a list of points.
    /// </summary>
    private TrackSegment _TrackSegment = new TrackSegment();
    private TrackSegment _PointsOfInterest = new TrackSegment();
    /// <summary>
    /// Owned list that MapForm adds to and clears; photos are drawn and hit-tested in list order.
    /// </summary>
    private readonly List<PhotoInfo> _Photos = new List<PhotoInfo>();
    /// <summary>
    /// Compared by reference while painting, so it highlights only while it is an element of the
    /// current segment.
    /// </summary>
    private WayPoint _SelectedWaypoint;

    // The fit of the last paint or click: the centre of the shown values and pixels per unit.
    private double _MidX, _MidY, _ScaleX, _ScaleY;

    #region Display settings

    /// <summary>
    /// These defaults are what the Display dialog first shows, because MapForm copies the current
    /// values into it.
    /// </summary>
    private bool _DrawWaypoints = true;
    private bool _DrawTrackLine = true;
    private bool _DrawPhotos = true;
    private bool _DrawPointsOfInterest = true;
    private WaypointsStyle _StyleForWaypoints = WaypointsStyle.SmallPlus;
    private WaypointsStyle _StyleForPoI = WaypointsStyle.BigCircle;
    private float _TrackThickness = 1;
    private PhotoSize _PhotoSize = PhotoSize.Small;
    private Color _WayPointsColor = Color.BlanchedAlmond;
    private Color _WayPointsHighlight = Color.Gold;
    private Color _PoIColor = Color.DarkGreen;
    private Color _TrackColor = Color.Red;
    private Color _TrackColorHighlight = Color.Goldenrod;
    #endregion

    #region Axes settings

    /// <summary>
    /// Axes defaults: longitude across and latitude up, with equal pixels per unit on both axes.
    /// </summary>
    private bool _UseEqualScale = true;
    private float _Zoom = 1;
    private bool _UseMap;
    private DrawCategory _XCategory = DrawCategory.Longitude;
    private DrawCategory _YCategory = DrawCategory.Latitude;
    private bool _ShowMap;
    private MapType _MapType = MapType.GoogleSatellite;
    private bool _ShowAllPointsOfSegment = true;
    /// <summary>
    /// Inclusive bounds on WayPoint.Index, used only when ShowAllPointsOfSegment is false;
    /// OpenTrack resets them to span the whole file.
    /// </summary>
    private int _IndexOfFirstPointShown = 1;
    private int _IndexOfLastPointShown = 1;
    private DateTime _CacheDate = DateTime.Today;
    #endregion

    #endregion

    public TrackControl()
    {
      // Double buffering avoids flicker on the full redraws, and ResizeRedraw repaints on resize
      // so the plot is refitted to the new size.
      SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
        | ControlStyles.ResizeRedraw, true);
      BackColor = Color.Black;
    }

    #region Events

    /// <summary>Raised with the waypoint that a click in the view selected.</summary>
    public event WayPointSelectedEventHandler WayPointSelected;

    /// <summary>
    /// Raises WayPointSelected only when a handler is attached.
    /// </summary>
    protected virtual void OnWayPointSelected(WayPointSelectedEventArgs e)
    {
      if (WayPointSelected != null)
        WayPointSelected(this, e);
    }
    #endregion

    #region Properties

    /// <summary>
    /// Clears the selection, since a waypoint of the old segment can no longer be matched in the
    /// new one.
    /// </summary>
    public TrackSegment TrackSegment { get { return _TrackSegment; } set { _TrackSegment = value; _SelectedWaypoint = null; } }
    public TrackSegment PointsOfInterest { get { return _PointsOfInterest; } set { _PointsOfInterest = value; } }
    public List<PhotoInfo> Photos { get { return _Photos; } }

    public bool DrawWaypoints { get { return _DrawWaypoints; } set { _DrawWaypoints = value; } }
    public bool DrawTrackLine { get { return _DrawTrackLine; } set { _DrawTrackLine = value; } }
    public bool DrawPhotos { get { return _DrawPhotos; } set { _DrawPhotos = value; } }
    public bool DrawPointsOfInterest { get { return _DrawPointsOfInterest; } set { _DrawPointsOfInterest = value; } }
    public WaypointsStyle StyleForWaypoints { get { return _StyleForWaypoints; } set { _StyleForWaypoints = value; } }
    public WaypointsStyle StyleForPoI { get { return _StyleForPoI; } set { _StyleForPoI = value; } }
    public float TrackThickness { get { return _TrackThickness; } set { _TrackThickness = value; } }
    public PhotoSize PhotoSize { get { return _PhotoSize; } set { _PhotoSize = value; } }
    public Color WayPointsColor { get { return _WayPointsColor; } set { _WayPointsColor = value; } }
    public Color WayPointsHighlight { get { return _WayPointsHighlight; } set { _WayPointsHighlight = value; } }
    public Color PoIColor { get { return _PoIColor; } set { _PoIColor = value; } }
    public Color TrackColor { get { return _TrackColor; } set { _TrackColor = value; } }
    public Color TrackColorHighlight { get { return _TrackColorHighlight; } set { _TrackColorHighlight = value; } }

    /// <summary>
    /// When true, Fit uses the smaller of the two scales for both axes, so one unit across and one
    /// unit up get the same length in pixels.
    /// </summary>
    public bool UseEqualScale { get { return _UseEqualScale; } set { _UseEqualScale = value; } }
    /// <summary>1 to 10: enlarges the plot around the centre of the view.</summary>
    public float Zoom { get { return _Zoom; } set { _Zoom = value; } }
    public bool UseMap { get { return _UseMap; } set { _UseMap = value; } }
    public DrawCategory XCategory { get { return _XCategory; } set { _XCategory = value; } }
    public DrawCategory YCategory { get { return _YCategory; } set { _YCategory = value; } }
    /// <summary>Shows the map picture that the map dialog saved, where it exists, instead of the plot.</summary>
    public bool ShowMap { get { return _ShowMap; } set { _ShowMap = value; } }
    /// <summary>
    /// MapType, UseMap and CacheDate are only stored for the Axes dialog; the drawing here reads
    /// none of them.
    /// </summary>
    public MapType MapType { get { return _MapType; } set { _MapType = value; } }
    public bool ShowAllPointsOfSegment { get { return _ShowAllPointsOfSegment; } set { _ShowAllPointsOfSegment = value; } }
    public int IndexOfFirstPointShown { get { return _IndexOfFirstPointShown; } set { _IndexOfFirstPointShown = value; } }
    public int IndexOfLastPointShown { get { return _IndexOfLastPointShown; } set { _IndexOfLastPointShown = value; } }
    public DateTime CacheDate { get { return _CacheDate; } set { _CacheDate = value; } }
    #endregion

    #region Methods

    /// <summary>The waypoint whose time is nearest, or null where there is none.</summary>
    internal static WayPoint NearestInTime(IEnumerable<WayPoint> wayPoints, DateTime time)
    {
      // Only a strictly smaller difference wins, so on a tie the earlier waypoint is kept: with
      // points at 10:00 and 10:02 and a photo at 10:01, both differ by 60 s and the 10:00 point is
      // returned. An empty sequence returns null.
      WayPoint nearest = null;
      long best = long.MaxValue;
      foreach (WayPoint wayPoint in wayPoints)
      {
        long difference = Math.Abs((wayPoint.Time - time).Ticks);
        if (difference < best)
        {
          best = difference;
          nearest = wayPoint;
        }
      }
      return nearest;
    }

    private List<WayPoint> ShownWayPoints()
    {
      List<WayPoint> shown = new List<WayPoint>();
      foreach (WayPoint wayPoint in _TrackSegment.WayPoints)
      {
        // Both bounds are inclusive; a range whose first index exceeds its last shows nothing.
        if (_ShowAllPointsOfSegment || (wayPoint.Index >= _IndexOfFirstPointShown && wayPoint.Index <= _IndexOfLastPointShown))
          shown.Add(wayPoint);
      }
      return shown;
    }

    /// <summary>
    /// Time is in seconds since the segment start; Distance and any other category fall to the
    /// distance along the track.
    /// </summary>
    private static double Value(WayPoint wayPoint, DrawCategory category)
    {
      switch (category)
      {
        case DrawCategory.Longitude: return (double)wayPoint.Longitude;
        case DrawCategory.Latitude: return (double)wayPoint.Latitude;
        case DrawCategory.Elevation: return (double)wayPoint.Elevation;
        case DrawCategory.Time: return wayPoint.GetTimeSinceStartSeconds();
        default: return wayPoint.GetTrackDistanceFromStart();
      }
    }

    /// <summary>Fits the shown waypoints into the control, inside the margin.</summary>
    private void Fit(List<WayPoint> shown)
    {
      // Starting at the opposite extremes lets the first point set all four bounds; both callers
      // pass at least one point.
      double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
      foreach (WayPoint wayPoint in shown)
      {
        double x = Value(wayPoint, _XCategory), y = Value(wayPoint, _YCategory);
        minX = Math.Min(minX, x);
        maxX = Math.Max(maxX, x);
        minY = Math.Min(minY, y);
        maxY = Math.Max(maxY, y);
      }
      // An axis without extent (one point, a flat track) keeps its points on the centre line.
      _ScaleX = (ClientSize.Width - 2 * PlotMargin) / Math.Max(maxX - minX, 1e-9);
      _ScaleY = (ClientSize.Height - 2 * PlotMargin) / Math.Max(maxY - minY, 1e-9);
      // Example: a 400 by 300 client with longitudes 8.0 to 8.2 and latitudes 47.0 to 47.1 gives
      // 380 / 0.2 = 1900 and 280 / 0.1 = 2800 pixels per degree; equal scale takes 1900 for both,
      // so the track fills the width and leaves space above and below.
      if (_UseEqualScale)
        _ScaleX = _ScaleY = Math.Min(_ScaleX, _ScaleY);
      // The centre of the value ranges is drawn at the centre of the control.
      _MidX = (minX + maxX) / 2;
      _MidY = (minY + maxY) / 2;
    }

    /// <summary>Where the last fit puts the waypoint; Y grows upwards.</summary>
    internal PointF ToScreen(WayPoint wayPoint)
    {
      // Continuing the fit example, longitude 8.2 lands at 200 + (8.2 - 8.1) × 1900 × 1 = 390
      // pixels, 10 from the right edge. The Y offset is subtracted because screen rows grow
      // downwards. Zoom scales around the control's centre, so Zoom 2 would put that point at 580,
      // past the edge.
      return new PointF((float)(ClientSize.Width / 2.0 + (Value(wayPoint, _XCategory) - _MidX) * _ScaleX * _Zoom),
        (float)(ClientSize.Height / 2.0 - (Value(wayPoint, _YCategory) - _MidY) * _ScaleY * _Zoom));
    }

    private static void DrawMarker(Graphics g, Pen pen, WaypointsStyle style, PointF p)
    {
      // Styles whose name starts with Small get a half-size of 2 pixels, all others 4, so a big
      // marker spans 8 pixels.
      float r = style.ToString().StartsWith("Small") ? 2 : 4;
      switch (style)
      {
        case WaypointsStyle.SmallPlus:
        case WaypointsStyle.BigPlus:
          g.DrawLine(pen, p.X - r, p.Y, p.X + r, p.Y);
          g.DrawLine(pen, p.X, p.Y - r, p.X, p.Y + r);
          break;
        case WaypointsStyle.SmallCircle:
        case WaypointsStyle.BigCircle:
          g.DrawEllipse(pen, p.X - r, p.Y - r, 2 * r, 2 * r);
          break;
        case WaypointsStyle.SmallX:
        case WaypointsStyle.BigX:
          g.DrawLine(pen, p.X - r, p.Y - r, p.X + r, p.Y + r);
          g.DrawLine(pen, p.X - r, p.Y + r, p.X + r, p.Y - r);
          break;
        // Any style not listed above is drawn as a square.
        default:
          g.DrawRectangle(pen, p.X - r, p.Y - r, 2 * r, 2 * r);
          break;
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      Graphics g = e.Graphics;

      // A saved map picture replaces the whole plot: track, markers and photos are skipped.
      // Without the file the plot is drawn as usual.
      string mapPath = _ShowMap ? Defaults.TrackControl_BitmapPath : null;
      if (mapPath != null && File.Exists(mapPath))
      {
        // Disposing the image releases the file, which Image.FromFile keeps locked while the image
        // lives.
        using (Image map = Image.FromFile(mapPath))
          g.DrawImageUnscaled(map, 0, 0);
        return;
      }

      // When no waypoint is in the shown range nothing is drawn, not even points of interest or
      // photos.
      List<WayPoint> shown = ShownWayPoints();
      if (shown.Count == 0)
        return;
      Fit(shown);

      if (_DrawTrackLine)
      {
        using (Pen pen = new Pen(_TrackColor, _TrackThickness))
        using (Pen highlight = new Pen(_TrackColorHighlight, _TrackThickness))
        {
          // Line i joins points i-1 and i and takes the highlight colour when its end point is the
          // selected waypoint.
          for (int i = 1; i < shown.Count; i++)
            g.DrawLine(shown[i] == _SelectedWaypoint ? highlight : pen, ToScreen(shown[i - 1]), ToScreen(shown[i]));
        }
      }

      if (_DrawWaypoints)
      {
        using (Pen pen = new Pen(_WayPointsColor))
        using (Pen highlight = new Pen(_WayPointsHighlight))
        {
          foreach (WayPoint wayPoint in shown)
            DrawMarker(g, wayPoint == _SelectedWaypoint ? highlight : pen, _StyleForWaypoints, ToScreen(wayPoint));
        }
      }

      // Drawn only when the axes are longitude across and latitude up, using the fit of the shown
      // waypoints, so points of interest outside their extent fall off the control.
      if (_DrawPointsOfInterest && _XCategory == DrawCategory.Longitude && _YCategory == DrawCategory.Latitude)
      {
        using (Pen pen = new Pen(_PoIColor))
        {
          foreach (WayPoint pointOfInterest in _PointsOfInterest.WayPoints)
            DrawMarker(g, pen, _StyleForPoI, ToScreen(pointOfInterest));
        }
      }

      if (_DrawPhotos)
      {
        foreach (PhotoInfo photo in _Photos)
        {
          if (!photo.ShowOnMap)
            continue;
          // The thumbnail is centred on the shown waypoint nearest to the photo's time.
          PointF at = ToScreen(NearestInTime(shown, photo.GPSTime));
          Size size = photo.GetSize(_PhotoSize);
          // The top-left corner is stored on the photo, so it changes with every paint, zoom or
          // resize.
          photo.XPixels = (int)at.X - size.Width / 2;
          photo.YPixels = (int)at.Y - size.Height / 2;
          Rectangle bounds = new Rectangle(photo.XPixels, photo.YPixels, size.Width, size.Height);
          // A photo without a bitmap falls back to its icon, and one with neither shows only the
          // highlight frame, if set.
          if (photo.Bitmap != null)
            g.DrawImage(photo.Bitmap, bounds);
          else if (photo.Icon != null)
            g.DrawIcon(photo.Icon, bounds);
          if (photo.HighLight)
          {
            using (Pen frame = new Pen(_WayPointsHighlight, 2))
              g.DrawRectangle(frame, bounds);
          }
        }
      }
    }

    /// <summary>
    /// A click on a photo toggles its highlight; else the shown waypoint within a few pixels of
    /// the click becomes the selected one.
    /// </summary>
    protected override void OnMouseClick(MouseEventArgs e)
    {
      base.OnMouseClick(e);

      // Photos are tested first and only while they are drawn; the first match in list order takes
      // the click and no waypoint is selected.
      if (_DrawPhotos)
      {
        foreach (PhotoInfo photo in _Photos)
        {
          if (photo.MatchesMapCoordinates(e.X, e.Y, _PhotoSize))
          {
            photo.HighLight = !photo.HighLight;
            Invalidate();
            return;
          }
        }
      }

      List<WayPoint> shown = ShownWayPoints();
      if (shown.Count == 0)
        return;
      // Refitting here makes the hit test use the same mapping the last paint used with the
      // current settings and size.
      Fit(shown);

      WayPoint nearest = null;
      // Starting at SelectRadius limits hits to 5 pixels; the <= test lets a later waypoint at the
      // same distance replace an earlier one, so two points each 3 pixels away select the second.
      double best = SelectRadius;
      foreach (WayPoint wayPoint in shown)
      {
        PointF p = ToScreen(wayPoint);
        double distance = Math.Sqrt((p.X - e.X) * (p.X - e.X) + (p.Y - e.Y) * (p.Y - e.Y));
        if (distance <= best)
        {
          best = distance;
          nearest = wayPoint;
        }
      }
      // A click far from every waypoint keeps the previous selection.
      if (nearest == null)
        return;

      _SelectedWaypoint = nearest;
      Invalidate();
      // The event is raised after the repaint request, with the newly selected waypoint.
      OnWayPointSelected(new WayPointSelectedEventArgs(nearest));
    }
    #endregion
  }
}
