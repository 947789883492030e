/*
 * Opens a MapForm on a temporary GPX file, finds its TrackControl by field name, and drives menus,
 * dialogs and mouse events the way a user would. Drawing is checked by rendering the view and
 * looking for colours around the positions that ToScreen gives for way points. The form is built
 * fresh before each test and closed in Dispose, which xUnit calls after each fact. Way points are
 * read back through Point, which indexes from 1.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static GPX.Tests.TestUi;

namespace GPX.Tests
{
  public class MapFormTests : IDisposable
  {
    /// <summary>
    /// One point of interest and four track points ten minutes apart. The second track point, at
    /// 600.5 m, is 600 s after the start; the third has the odd latitude 47.123456 used in the
    /// geotag checks.
    /// </summary>
    const string Gpx = @"<?xml version=""1.0""?>
<gpx version=""1.1"" creator=""tests"" xmlns=""http://www.topografix.com/GPX/1/1"">
  <wpt lat=""47.05"" lon=""11.05""><name>Hut</name></wpt>
  <trk><trkseg>
    <trkpt lat=""47.0"" lon=""11.0""><ele>500</ele><time>2026-08-01T10:00:00Z</time></trkpt>
    <trkpt lat=""47.1"" lon=""11.0""><ele>600.5</ele><time>2026-08-01T10:10:00Z</time></trkpt>
    <trkpt lat=""47.123456"" lon=""11.2""><ele>650</ele><time>2026-08-01T10:20:00Z</time></trkpt>
    <trkpt lat=""47.0"" lon=""11.2""><ele>550</ele><time>2026-08-01T10:30:00Z</time></trkpt>
  </trkseg></trk>
</gpx>";

    readonly MapForm _Form;
    readonly TrackControl _View;

    public MapFormTests()
    {
      UseOwnDataFolder();
      // A GUID in "N" format gives every test its own file name.
      string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".gpx");
      File.WriteAllText(file, Gpx);
      _Form = new MapForm(new[] { file });
      _Form.Show();
      _View = Get<TrackControl>(_Form, "trackControl");
    }

    public void Dispose()
    {
      _Form.Close();
    }

    /// <summary>
    /// PerformClick raises the item's Click as if the user had chosen it.
    /// </summary>
    void Menu(string item)
    {
      Get<ToolStripMenuItem>(_Form, item).PerformClick();
    }

    /// <summary>
    /// Midpoint of two screen points: (10, 20) and (30, 40) give (20, 30). It is used to test the
    /// track line away from the point markers.
    /// </summary>
    static PointF Between(PointF a, PointF b)
    {
      return new PointF((a.X + b.X) / 2, (a.Y + b.Y) / 2);
    }

    /// <summary>Whether the pixel at p, or one beside it, has the colour.</summary>
    static bool Shows(Bitmap picture, PointF p, Color color)
    {
      // Looks at the 3x3 block around p, so a one-pixel difference from truncating the float
      // position does not fail the check. Only RGB is compared.
      for (int dx = -1; dx <= 1; dx++)
        for (int dy = -1; dy <= 1; dy++)
          if ((picture.GetPixel((int)p.X + dx, (int)p.Y + dy).ToArgb() & 0xFFFFFF) == (color.ToArgb() & 0xFFFFFF))
            return true;
      return false;
    }

    WayPoint Point(int index)
    {
      // Indices start at 1: Point(2) is the second trkpt, the one at 600.5 m.
      return _View.TrackSegment.GetWayPointByIndex(index);
    }

    [Fact]
    public void TheFirstArgumentOpensTheTrackInTheView()
    {
      Assert.Equal(4, _View.TrackSegment.WayPoints.Count);
      // Elevation stays a decimal, so 600.5 is kept exactly.
      Assert.Equal(600.5m, Point(2).Elevation);
      Assert.Equal(600, Point(2).GetTimeSinceStartSeconds());
      Assert.Equal(47.05m, _View.PointsOfInterest.WayPoints.Single().Latitude);

      using (Bitmap picture = Render(_View))
      {
        // Red halfway between points 1 and 2 shows that the track line is drawn.
        Assert.True(Shows(picture, Between(_View.ToScreen(Point(1)), _View.ToScreen(Point(2))), Color.Red));
        // The point of interest's marker is looked for 4 pixels to the right of its centre.
        Assert.True(Shows(picture, _View.ToScreen(_View.PointsOfInterest.WayPoints[0]) + new SizeF(4, 0), _View.PoIColor));
        // Longitude goes right, latitude up.
        Assert.True(_View.ToScreen(Point(3)).X > _View.ToScreen(Point(2)).X);
        Assert.True(_View.ToScreen(Point(2)).Y < _View.ToScreen(Point(1)).Y);
      }
    }

    [Fact]
    public void AFileWithoutATrackShowsItsError()
    {
      string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".gpx");
      // The file holds a waypoint but no trk element.
      File.WriteAllText(file, @"<gpx xmlns=""http://www.topografix.com/GPX/1/1""><wpt lat=""1"" lon=""2""/></gpx>");
      MapForm form = new MapForm(new[] { file });

      // Exactly one message appears while the form shows, and it names the file.
      Assert.Equal(new[] { file + " holds no track segment." }, AnswerMessageBoxes(form.Show));
      form.Close();
    }

    [Fact]
    public void DisplayAndAxesSettingsReachTheDrawing()
    {
      // The Display menu opens the EditViewDialog that Open then picks up.
      Menu("displayToolStripMenuItem");
      EditViewDialog view = Open<EditViewDialog>();
      Get<CheckBox>(view, "chkTrackline").Checked = false;
      Get<ComboBox>(view, "cmbWaypointStyle").SelectedItem = "Big square";
      Click(view, "btnOK");

      Assert.False(_View.DrawTrackLine);
      Assert.Equal(WaypointsStyle.BigSquare, _View.StyleForWaypoints);
      using (Bitmap picture = Render(_View))
      {
        // With the track line off, nothing red remains between points 1 and 2.
        Assert.False(Shows(picture, Between(_View.ToScreen(Point(1)), _View.ToScreen(Point(2))), Color.Red));
        // 4 pixels from the centre on both axes still lies inside a big square but outside a
        // smaller marker.
        PointF corner = _View.ToScreen(Point(2)) + new SizeF(4, 4);
        Assert.True(Shows(picture, corner, _View.WayPointsColor));
      }

      Menu("axesToolStripMenuItem");
      EditAxesDialog axes = Open<EditAxesDialog>();
      // The last-point limit equals the segment's four points.
      Assert.Equal(4m, Get<NumericUpDown>(axes, "nudLastPoint").Maximum);
      Get<ComboBox>(axes, "cmbXAxis").SelectedItem = "Time since start";
      Get<ComboBox>(axes, "cmbYAxis").SelectedItem = "Elevation";
      // With equal scale off, each axis is stretched on its own, so the extreme points reach the
      // drawing's margins.
      Get<CheckBox>(axes, "chkScale").Checked = false;
      Click(axes, "btnOK");

      Assert.Equal(DrawCategory.Time, _View.XCategory);
      using (Bitmap picture = Render(_View))
      {
        // Time from left to right, elevation upwards: the first point at the bottom left.
        PointF first = _View.ToScreen(Point(1));
        // Point 1 has the earliest time (0 s) and the lowest elevation (500 m), so it lands at the
        // 10-pixel margin in the bottom-left corner.
        Assert.Equal(new PointF(10, _View.ClientSize.Height - 10), first);
        Assert.True(Shows(picture, first + new SizeF(4, -4), _View.WayPointsColor));
      }
    }

    [Fact]
    public void AWaypointClickedInTheViewFillsTheElevationDialogsSide()
    {
      Menu("adjustElevationToolStripMenuItem");
      ElevationAdjustmentForm form = Open<ElevationAdjustmentForm>();
      // btnTo decides which side of the dialog the next click in the view fills.
      Click(form, "btnTo");
      // The view is drawn before ToScreen is read; the picture itself is not needed and is
      // disposed at once.
      Render(_View).Dispose();
      PointF at = _View.ToScreen(Point(3));
      // OnMouseClick is protected and is called by reflection. The click lands 2 pixels right of
      // and 1 pixel above point 3, so a near miss still picks it.
      typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(_View, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)at.X + 2, (int)at.Y - 1, 0) });

      Assert.Equal(3m, Get<NumericUpDown>(form, "nudTo").Value);
      // Point 3 is the 650 m point; the From side keeps its starting index 1.
      Assert.Equal("650", Get<TextBox>(form, "txtElevationTo").Text);
      Assert.Equal(1m, Get<NumericUpDown>(form, "nudFrom").Value);
      form.Close();
    }

    [Fact]
    public void GeotagWritesPositionsAndAsksBeforeOverwriting()
    {
      // Photos taken at 10:09 that already hold 10°S 20°E.
      Action<TagLib.IFD.IFDTag> mapped = tag =>
      {
        tag.ExifIFD.SetDateTimeValue(0, TestPhotos.DateTimeOriginal, new DateTime(2026, 8, 1, 10, 9, 0));
        TestPhotos.SetCoordinate(tag, 1, "S", 10, 0, 0);
        TestPhotos.SetCoordinate(tag, 3, "E", 20, 0, 0);
      };
      string first = TestPhotos.Make(mapped), second = TestPhotos.Make(mapped);
      // Taken at 10:21, with no GPS entries.
      string bare = TestPhotos.Make(tag => tag.ExifIFD.SetDateTimeValue(0, TestPhotos.DateTimeOriginal, new DateTime(2026, 8, 1, 10, 21, 0)));
      byte[] before = File.ReadAllBytes(first);

      // No, for all photos: one question, the mapped photos stay as they were.
      Assert.Equal(1, AnswerForms<AskOverwriteDialog>(() => _Form.GeotagPhotos(new[] { first, second, bare }),
        dialog => Click(dialog, "btnNo")));
      // The first photo is compared byte for byte; for the second only the length is checked.
      Assert.Equal(before, File.ReadAllBytes(first));
      Assert.Equal(before.Length, File.ReadAllBytes(second).Length);
      PhotoInfo tagged = new PhotoInfo(bare, TimeSpan.Zero);
      // 10:21 gets the 10:20 track point's position. 47.123456° is 47°, then 0.123456 × 60 =
      // 7.40736', and 0.40736 × 60 = 24.44". 11.2° is 11° 12'.
      Assert.Equal(new[] { 47, 7, 11, 12 },
        new[] { tagged.Latitude.Degrees, tagged.Latitude.Minutes, tagged.Longitude.Degrees, tagged.Longitude.Minutes });
      Assert.Equal(24.44, tagged.Latitude.Seconds, 2);
      // All three photos, mapped or not, are placed on the map.
      Assert.Equal(3, _View.Photos.Count(p => p.ShowOnMap));

      // Yes overwrites.
      Assert.Equal(1, AnswerForms<AskOverwriteDialog>(() => _Form.GeotagPhotos(new[] { first }), dialog => Click(dialog, "btnYes")));
      PhotoInfo overwritten = new PhotoInfo(first, TimeSpan.Zero);
      // 10:09 takes the 10:10 point, one minute away: 47.1° = 47° 6', and 11.0° = 11° 0'.
      Assert.Equal(new[] { 47, 6, 11, 0 },
        new[] { overwritten.Latitude.Degrees, overwritten.Latitude.Minutes, overwritten.Longitude.Degrees, overwritten.Longitude.Minutes });
    }
  }
}
