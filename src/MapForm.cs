/*
 * Loads a GPX file's first track segment and its waypoints into the docked TrackControl, then lets
 * the menu open dialogs that read the control's settings and write them back. The Display and Axes
 * dialogs are modeless: each handler copies the control's current values into the dialog and hooks
 * RedrawRequested to copy them back and repaint, so edits apply while the dialog stays open.
 * Geotagging matches each chosen photo by time to a waypoint of the loaded segment and writes that
 * position into the photo. Every menu handler catches exceptions and passes them to
 * Utils.HandleException, so a failed file or dialog is reported instead of ending the program.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Utilities;

namespace GPX
{
  /// <summary>
  /// The main window: a menu that opens a GPX file, the dialogs and the geotagging of photos, and
  /// the track view filling the rest.
  /// </summary>
  public class MapForm : FormEx
  {
    /// <summary>
    /// Designer-made controls; components is disposed in Dispose, and the menu items get their
    /// click handlers in InitializeComponent.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem displayToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem axesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem adjustElevationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mapToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem photosToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem geotagToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private GPX.TrackControl trackControl;

    /// <summary>
    /// Command-line arguments, kept until the Load event, when the first one is opened as a track.
    /// </summary>
    private readonly string[] _Args;

    public MapForm(string[] args)
    {
      // The controls must exist before anything touches trackControl; the arguments are only read
      // later, in MapForm_Load.
      InitializeComponent();
      _Args = args;
    }

    #region Track

    /// <summary>
    /// The points of the file's first track segment become the active segment, its wpt points
    /// the points of interest.
    /// </summary>
    internal void OpenTrack(string fileName)
    {
      // A malformed file makes Load throw; every caller catches it and reports it through
      // Utils.HandleException.
      XmlDocument document = new XmlDocument();
      document.Load(fileName);

      // Only the first trkseg in document order is read, even where the file holds several tracks
      // or segments.
      XmlNodeList segments = document.GetElementsByTagName("trkseg");
      if (segments.Count == 0)
        throw new ApplicationException(string.Format("{0} holds no track segment.", fileName));

      // Replacing the segment also clears the control's selected waypoint. Points of interest are
      // gathered from the whole document, not just from the first track.
      trackControl.TrackSegment = ReadPoints(((XmlElement)segments[0]).GetElementsByTagName("trkpt"));
      trackControl.PointsOfInterest = ReadPoints(document.GetElementsByTagName("wpt"));
      // The shown range spans 1 to the number of points, the numbering that ShownWayPoints
      // compares with WayPoint.Index; Math.Max keeps the end at 1 for an empty segment so the
      // range never inverts.
      trackControl.IndexOfFirstPointShown = 1;
      trackControl.IndexOfLastPointShown = Math.Max(1, trackControl.TrackSegment.WayPoints.Count);
      // Photos placed against the previous track are dropped, so none is drawn over the new one.
      trackControl.Photos.Clear();
      this.Text = "GPX - " + Path.GetFileName(fileName);
      trackControl.Invalidate();
    }

    /// <summary>
    /// Turns the lat and lon attributes and the optional ele and time children into waypoints, in
    /// file order. Numbers parse with the invariant culture, so 47.5 reads the same on a machine
    /// whose decimal separator is a comma, and NumberStyles.Float also accepts a sign and an
    /// exponent such as 4.75E1. A missing ele becomes 0 and a missing time DateTime.MinValue; a
    /// present time is converted to UTC.
    /// </summary>
    private static TrackSegment ReadPoints(XmlNodeList points)
    {
      TrackSegment segment = new TrackSegment();
      foreach (XmlElement point in points)
      {
        XmlElement elevation = point["ele"];
        XmlElement time = point["time"];
        segment.AddWayPoint(
          decimal.Parse(point.GetAttribute("lat"), NumberStyles.Float, CultureInfo.InvariantCulture),
          decimal.Parse(point.GetAttribute("lon"), NumberStyles.Float, CultureInfo.InvariantCulture),
          elevation == null ? 0 : decimal.Parse(elevation.InnerText, NumberStyles.Float, CultureInfo.InvariantCulture),
          time == null ? DateTime.MinValue : XmlConvert.ToDateTime(time.InnerText, XmlDateTimeSerializationMode.Utc));
      }
      return segment;
    }
    #endregion

    #region Photos

    /// <summary>
    /// Writes into each photo the position of the waypoint nearest in time to it. A photo that
    /// has a position already is overwritten only after a Yes, asked once for all where the user
    /// says so. The photos then show in the view.
    /// </summary>
    internal void GeotagPhotos(string[] fileNames)
    {
      // Null until the user ticks the dialog's apply-for-all option; from then on that answer is
      // reused for every later photo that already has a position.
      DialogResult? answerForAll = null;
      foreach (string fileName in fileNames)
      {
        PhotoInfo photo = new PhotoInfo(fileName, TimeSpan.Zero);
        photo.ShowOnMap = true;
        // The photo joins the view before matching, so it is listed even where no waypoint is
        // found or the overwrite is declined.
        trackControl.Photos.Add(photo);

        // Null only when the loaded segment has no points; the photo's position is then left
        // untouched.
        WayPoint wayPoint = TrackControl.NearestInTime(trackControl.TrackSegment.WayPoints, photo.GPSTime);
        if (wayPoint == null)
          continue;

        if (photo.PreviouslyMapped)
        {
          DialogResult answer;
          if (answerForAll.HasValue)
            answer = answerForAll.Value;
          else
          {
            using (AskOverwriteDialog dialog = new AskOverwriteDialog())
            {
              dialog.PhotoInfo = photo;
              answer = dialog.ShowDialog(this);
              if (dialog.ApplyForAll)
                answerForAll = answer;
            }
          }
          // Any answer but Yes, including closing the dialog, skips the photo.
          if (answer != DialogResult.Yes)
            continue;
        }

        // Both coordinates go through ToDegree; the sign of the degrees carries south and west.
        photo.Latitude = ToDegree(wayPoint.Latitude, Direction.North);
        photo.Longitude = ToDegree(wayPoint.Longitude, Direction.East);
        // Save is called once per photo, only after both coordinates are set.
        photo.Save();
      }
      trackControl.Invalidate();
    }

    /// <summary>Degrees, minutes and seconds, with the hemisphere in the sign of the degrees.</summary>
    private static Degree ToDegree(decimal value, Direction direction)
    {
      // Splits the absolute value so the minute and second parts stay positive. Example: -47.51
      // gives magnitude 47.51, degrees 47 and minutes 30.6, so the result is -47 degrees, 30
      // minutes and 36.0 seconds.
      decimal magnitude = Math.Abs(value);
      int degrees = (int)magnitude;
      decimal minutes = (magnitude - degrees) * 60;
      return new Degree(value < 0 ? -degrees : degrees, (int)minutes, (double)((minutes - (int)minutes) * 60), direction);
    }
    #endregion

    #region Event Handlers

    /// <summary>
    /// Opens a file named on the command line; an unreadable file is reported and the window still
    /// opens empty.
    /// </summary>
    private void MapForm_Load(object sender, EventArgs e)
    {
      try
      {
        if (_Args != null && _Args.Length > 0)
          OpenTrack(_Args[0]);
      }
      catch (Exception exception)
      { Utils.HandleException(exception); }
    }

    private void openToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
          // The second filter entry lets files without the .gpx extension be chosen as well.
          dialog.Filter = "GPX files (*.gpx)|*.gpx|All files (*.*)|*.*";
          if (dialog.ShowDialog(this) == DialogResult.OK)
            OpenTrack(dialog.FileName);
        }
      }
      catch (Exception exception)
      { Utils.HandleException(exception); }
    }

    private void displayToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        // Not disposed in this handler: the dialog is shown modeless and outlives it.
        EditViewDialog dialog = new EditViewDialog();
        dialog.DrawWaypoints = trackControl.DrawWaypoints;
        dialog.DrawTrackLine = trackControl.DrawTrackLine;
        dialog.DrawPhotos = trackControl.DrawPhotos;
        dialog.DrawPointsOfInterest = trackControl.DrawPointsOfInterest;
        dialog.StyleForWaypoints = trackControl.StyleForWaypoints;
        dialog.StyleForPoI = trackControl.StyleForPoI;
        dialog.TrackThickness = trackControl.TrackThickness;
        dialog.PhotoSize = trackControl.PhotoSize;
        dialog.WayPointsColor = trackControl.WayPointsColor;
        dialog.WayPointsHighlight = trackControl.WayPointsHighlight;
        dialog.PoIColor = trackControl.PoIColor;
        dialog.TrackColor = trackControl.TrackColor;
        dialog.TrackColorHighlight = trackControl.TrackColorHighlight;
        // Runs each time the dialog asks for a redraw, so the view follows the edits while the
        // dialog stays open; the settings are copied back together before one repaint.
        dialog.RedrawRequested += delegate
        {
          trackControl.DrawWaypoints = dialog.DrawWaypoints;
          trackControl.DrawTrackLine = dialog.DrawTrackLine;
          trackControl.DrawPhotos = dialog.DrawPhotos;
          trackControl.DrawPointsOfInterest = dialog.DrawPointsOfInterest;
          trackControl.StyleForWaypoints = dialog.StyleForWaypoints;
          trackControl.StyleForPoI = dialog.StyleForPoI;
          trackControl.TrackThickness = dialog.TrackThickness;
          trackControl.PhotoSize = dialog.PhotoSize;
          trackControl.WayPointsColor = dialog.WayPointsColor;
          trackControl.WayPointsHighlight = dialog.WayPointsHighlight;
          trackControl.PoIColor = dialog.PoIColor;
          trackControl.TrackColor = dialog.TrackColor;
          trackControl.TrackColorHighlight = dialog.TrackColorHighlight;
          trackControl.Invalidate();
        };
        dialog.Show(this);
      }
      catch (Exception exception)
      { Utils.HandleException(exception); }
    }

    private void axesToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        EditAxesDialog dialog = new EditAxesDialog();
        dialog.UseEqualScale = trackControl.UseEqualScale;
        dialog.Zoom = trackControl.Zoom;
        dialog.UseMap = trackControl.UseMap;
        dialog.XCategory = trackControl.XCategory;
        dialog.YCategory = trackControl.YCategory;
        dialog.ShowMap = trackControl.ShowMap;
        dialog.MapType = trackControl.MapType;
        // Upper bound for the point range in the dialog, at least 1 so an empty segment still
        // gives a valid range.
        dialog.LastPointMaximum = Math.Max(1, trackControl.TrackSegment.WayPoints.Count);
        dialog.ShowAllPointsOfSegment = trackControl.ShowAllPointsOfSegment;
        dialog.IndexOfFirstPointShown = trackControl.IndexOfFirstPointShown;
        dialog.IndexOfLastPointShown = trackControl.IndexOfLastPointShown;
        dialog.CacheDate = trackControl.CacheDate;
        // Copies the axes settings back and repaints; the next paint refits the plot to the new
        // categories and point range.
        dialog.RedrawRequested += delegate
        {
          trackControl.UseEqualScale = dialog.UseEqualScale;
          trackControl.Zoom = dialog.Zoom;
          trackControl.UseMap = dialog.UseMap;
          trackControl.XCategory = dialog.XCategory;
          trackControl.YCategory = dialog.YCategory;
          trackControl.ShowMap = dialog.ShowMap;
          trackControl.MapType = dialog.MapType;
          trackControl.ShowAllPointsOfSegment = dialog.ShowAllPointsOfSegment;
          trackControl.IndexOfFirstPointShown = dialog.IndexOfFirstPointShown;
          trackControl.IndexOfLastPointShown = dialog.IndexOfLastPointShown;
          trackControl.CacheDate = dialog.CacheDate;
          trackControl.Invalidate();
        };
        dialog.Show(this);
      }
      catch (Exception exception)
      { Utils.HandleException(exception); }
    }

    /// <summary>
    /// Modeless, so that waypoints can be picked in the view while the dialog is open.
    /// </summary>
    private void adjustElevationToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        ElevationAdjustmentForm form = new ElevationAdjustmentForm(trackControl.TrackSegment, trackControl);
        // The view repaints only when the form closes with OK.
        form.FormClosed += delegate
        {
          if (form.DialogResult == DialogResult.OK)
            trackControl.Invalidate();
        };
        form.Show(this);
      }
      catch (Exception exception)
      { Utils.HandleException(exception); }
    }

    private void mapToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        // Modal; the view is repainted after it closes so that a map picture the dialog saved
        // shows when ShowMap is on.
        using (GMapDialog dialog = new GMapDialog(trackControl.TrackSegment))
          dialog.ShowDialog(this);
        trackControl.Invalidate();
      }
      catch (Exception exception)
      { Utils.HandleException(exception); }
    }

    private void geotagToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
          dialog.Filter = "JPEG photos (*.jpg;*.jpeg)|*.jpg;*.jpeg|All files (*.*)|*.*";
          // Several photos can be chosen and are geotagged in one pass, sharing one apply-for-all
          // answer.
          dialog.Multiselect = true;
          if (dialog.ShowDialog(this) == DialogResult.OK)
            GeotagPhotos(dialog.FileNames);
        }
      }
      catch (Exception exception)
      { Utils.HandleException(exception); }
    }

    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        using (AboutForm about = new AboutForm())
          about.ShowDialog(this);
      }
      catch (Exception exception)
      { Utils.HandleException(exception); }
    }
    #endregion

    /// <summary>
    /// Disposes the designer's component container along with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The track control is added before the menu strip, so the strip, which a MenuStrip docks at
    /// the top by default, is laid out first and the filled view takes the space below it.
    /// </summary>
    private void InitializeComponent()
    {
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.displayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.axesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.adjustElevationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.mapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.photosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.geotagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.trackControl = new GPX.TrackControl();
      this.menuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuStrip1
      // 
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.photosToolStripMenuItem,
            this.helpToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Size = new System.Drawing.Size(900, 24);
      this.menuStrip1.TabIndex = 0;
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Text = "&File";
      // 
      // openToolStripMenuItem
      // 
      this.openToolStripMenuItem.Name = "openToolStripMenuItem";
      this.openToolStripMenuItem.Text = "&Open…";
      this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
      // 
      // viewToolStripMenuItem
      // 
      this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayToolStripMenuItem,
            this.axesToolStripMenuItem});
      this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
      this.viewToolStripMenuItem.Text = "&View";
      // 
      // displayToolStripMenuItem
      // 
      this.displayToolStripMenuItem.Name = "displayToolStripMenuItem";
      this.displayToolStripMenuItem.Text = "&Display…";
      this.displayToolStripMenuItem.Click += new System.EventHandler(this.displayToolStripMenuItem_Click);
      // 
      // axesToolStripMenuItem
      // 
      this.axesToolStripMenuItem.Name = "axesToolStripMenuItem";
      this.axesToolStripMenuItem.Text = "&Axes…";
      this.axesToolStripMenuItem.Click += new System.EventHandler(this.axesToolStripMenuItem_Click);
      // 
      // toolsToolStripMenuItem
      // 
      this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adjustElevationToolStripMenuItem,
            this.mapToolStripMenuItem});
      this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
      this.toolsToolStripMenuItem.Text = "&Tools";
      // 
      // adjustElevationToolStripMenuItem
      // 
      this.adjustElevationToolStripMenuItem.Name = "adjustElevationToolStripMenuItem";
      this.adjustElevationToolStripMenuItem.Text = "Adjust &elevation…";
      this.adjustElevationToolStripMenuItem.Click += new System.EventHandler(this.adjustElevationToolStripMenuItem_Click);
      // 
      // mapToolStripMenuItem
      // 
      this.mapToolStripMenuItem.Name = "mapToolStripMenuItem";
      this.mapToolStripMenuItem.Text = "&Map…";
      this.mapToolStripMenuItem.Click += new System.EventHandler(this.mapToolStripMenuItem_Click);
      // 
      // photosToolStripMenuItem
      // 
      this.photosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.geotagToolStripMenuItem});
      this.photosToolStripMenuItem.Name = "photosToolStripMenuItem";
      this.photosToolStripMenuItem.Text = "&Photos";
      // 
      // geotagToolStripMenuItem
      // 
      this.geotagToolStripMenuItem.Name = "geotagToolStripMenuItem";
      this.geotagToolStripMenuItem.Text = "&Geotag…";
      this.geotagToolStripMenuItem.Click += new System.EventHandler(this.geotagToolStripMenuItem_Click);
      // 
      // helpToolStripMenuItem
      // 
      this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
      this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
      this.helpToolStripMenuItem.Text = "&Help";
      // 
      // aboutToolStripMenuItem
      // 
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Text = "&About…";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
      // 
      // trackControl
      // 
      this.trackControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.trackControl.Location = new System.Drawing.Point(0, 24);
      this.trackControl.Name = "trackControl";
      this.trackControl.Size = new System.Drawing.Size(900, 576);
      this.trackControl.TabIndex = 1;
      // 
      // MapForm
      // 
      this.ClientSize = new System.Drawing.Size(900, 600);
      this.Controls.Add(this.trackControl);
      this.Controls.Add(this.menuStrip1);
      this.MainMenuStrip = this.menuStrip1;
      this.Name = "MapForm";
      this.Text = "GPX";
      this.Load += new System.EventHandler(this.MapForm_Load);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
