/*
 * Drives GMapDialog through its named controls and checks the PNG it saves at
 * Defaults.TrackControl_BitmapPath against pixel positions computed independently with a
 * MercatorProjection. Tests plant solid-colour 256x256 tiles in the GoogleMap cache folder, so
 * every tile in the picture has a known colour. Show must come first: it deletes the old picture,
 * sizes the panel and picks the GoogleMap type. Go then enters a centre of 0°/0° at zoom 2 and
 * clicks OK, which draws and saves. Pixel reads then go through SavedPicture.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GMap.NET;
using Size = System.Drawing.Size;
using GMap.NET.Projections;
using Xunit;
using static GPX.Tests.TestUi;

namespace GPX.Tests
{
  public class GMapDialogTests
  {
    /// <summary>
    /// Shared by all tests to work out where a latitude/longitude lands at a zoom, without asking
    /// the dialog.
    /// </summary>
    static readonly MercatorProjection Projection = new MercatorProjection();

    public GMapDialogTests()
    {
      // xUnit makes a new instance for each fact, so this runs before every test. The cache and
      // picture paths below are read through Defaults after it.
      UseOwnDataFolder();
    }

    /// <summary>
    /// Writes one uniformly coloured tile as GoogleMap/zoom/x/y.png under the cache location. For
    /// example, WriteTile(2, 1, 1, Color.Green) gives .../GoogleMap/2/1/1.png. CreateDirectory
    /// builds the whole folder chain and returns the existing folder when it is already there.
    /// </summary>
    static void WriteTile(int zoom, int x, int y, Color color)
    {
      string folder = Directory.CreateDirectory(Path.Combine(Defaults.GMapsFileCacheLocation, "GoogleMap", zoom.ToString(), x.ToString())).FullName;
      using (Bitmap tile = new Bitmap(256, 256))
      {
        using (Graphics g = Graphics.FromImage(tile))
          g.Clear(color);
        // The Graphics is released before saving, so the saved PNG holds the finished fill.
        tile.Save(Path.Combine(folder, y + ".png"), ImageFormat.Png);
      }
    }

    /// <summary>
    /// Copies the picture into a new Bitmap and disposes the one loaded from the path. A Bitmap
    /// opened from a file keeps that file locked, and later steps delete or replace it.
    /// </summary>
    static Bitmap SavedPicture()
    {
      using (Bitmap saved = new Bitmap(Defaults.TrackControl_BitmapPath))
        return new Bitmap(saved);
    }

    static GMapDialog Show(TrackSegment segment)
    {
      // Removing the previous picture means SavedPicture can only read what this dialog writes.
      File.Delete(Defaults.TrackControl_BitmapPath);
      GMapDialog dialog = new GMapDialog(segment);
      dialog.Show();
      // Mono scales the designer's width by its font; the panel gets the designer's 863x450 back.
      Size panel = Get<Panel>(dialog, "panel1").ClientSize;
      // For example, a panel that came up 900x470 shrinks the client area by 37x20, which gives
      // the panel exactly 863x450 again.
      dialog.ClientSize += new Size(863 - panel.Width, 450 - panel.Height);
      // GoogleMap is the folder name WriteTile uses, so only this type finds the planted tiles.
      Get<ComboBox>(dialog, "cmbMapType").SelectedItem = MapType.GoogleMap;
      return dialog;
    }

    static GMapDialog Go(TrackSegment segment)
    {
      return Go(Show(segment));
    }

    static GMapDialog Go(GMapDialog dialog)
    {
      // Centre 0°/0° at zoom 2 is world pixel (512, 512) in a 1024x1024 world of 4x4 tiles.
      Get<TextBox>(dialog, "txtLatitude").Text = "0";
      Get<TextBox>(dialog, "txtLongitude").Text = "0";
      Get<NumericUpDown>(dialog, "nudZoom").Value = 2;
      Click(dialog, "btnOK");
      return dialog;
    }

    static void AssertColor(Color expected, Color actual)
    {
      // Only RGB is compared: masking with 0xFFFFFF drops alpha, so 0xFF008000 and 0x00008000
      // count as equal.
      Assert.Equal(expected.ToArgb() & 0xFFFFFF, actual.ToArgb() & 0xFFFFFF);
    }

    [Fact]
    public void GoDrawsTilesGridAndTrackAndSavesThePicture()
    {
      // Tile (1, 1) sits just up-left of the centre and tile (2, 2) just down-right, so both fall
      // inside the view.
      WriteTile(2, 1, 1, Color.Green);
      WriteTile(2, 2, 2, Color.Blue);
      TrackSegment segment = Segment(new[] { 35, 50, 0d, 0 }, new[] { 35, 70, 0d, 10 });
      GMapDialog dialog = Go(segment);

      // The 607x194 view centred on 0°/0° at zoom 2 takes tiles x 0..3, y 1..2; the picture
      // starts at tile (0, 1).
      using (Bitmap picture = SavedPicture())
      {
        // Four tiles wide (x 0..3) and two high (y 1..2) gives 1024x512.
        Assert.Equal(new Size(1024, 512), picture.Size);
        // With the picture starting at tile (0, 1), tile (1, 1) covers x 256..511, y 0..255, and
        // tile (2, 2) covers x 512..767, y 256..511.
        AssertColor(Color.Green, picture.GetPixel(300, 60));
        AssertColor(Color.Blue, picture.GetPixel(560, 300));
        // (100, 60) lies in tile (0, 1), which has no file; (600, 256) lies on the border between
        // tile rows, where the grid is drawn.
        AssertColor(Color.Bisque, picture.GetPixel(100, 60));
        AssertColor(Color.Wheat, picture.GetPixel(600, 256));
        GMap.NET.Point track = Projection.FromLatLngToPixel(new PointLatLng(35, 60), 2);
        // (35, 60) is halfway between the track's longitudes 50 and 70. Subtracting 256 turns
        // world y into picture y, because the picture starts at tile row 1.
        AssertColor(Color.Red, picture.GetPixel(track.X, track.Y - 256));
      }
      dialog.Close();

      // A picture that cannot be saved shows its error after a few tries; the closed dialog no
      // longer draws.
      Bitmap closedPicture = Get<Bitmap>(dialog, "_Bitmap");
      GMapDialog other = Show(segment);
      // A folder at the picture path makes every save fail. The thread removes it after five
      // seconds so the path is free again, and exactly one message box is expected meanwhile.
      Directory.CreateDirectory(Defaults.TrackControl_BitmapPath);
      System.Threading.Thread unblock = new System.Threading.Thread(() =>
      {
        System.Threading.Thread.Sleep(5000);
        Directory.Delete(Defaults.TrackControl_BitmapPath);
      });
      unblock.Start();
      Assert.Single(AnswerMessageBoxes(() => Go(other)));
      // Joining first guarantees the folder is gone before OK is clicked again.
      unblock.Join();
      Click(other, "btnOK");
      Assert.Same(closedPicture, Get<Bitmap>(dialog, "_Bitmap"));
      other.Close();
    }

    [Fact]
    public void TrackCentresTheViewAndFitsTheWholeTrack()
    {
      // Corners of the track's bounding box: the largest latitude with the smallest longitude, and
      // the smallest latitude with the largest longitude, of the four points.
      PointLatLng topLeft = new PointLatLng(47.2, 11.0), bottomRight = new PointLatLng(47.0, 11.4);
      GMapDialog dialog = Show(Segment(new[] { 47.0, 11.0, 0d, 0 }, new[] { 47.1, 11.2, 0d, 10 }, new[] { 47.2, 11.4, 0d, 20 },
        new[] { 47.05, 11.3, 0d, 30 }));
      Click(dialog, "btnTrack");

      // The expected centre is the middle of that box: (47.0 + 47.2) / 2 = 47.1 and (11.0 + 11.4)
      // / 2 = 11.2.
      Assert.Equal(47.1, double.Parse(Get<TextBox>(dialog, "txtLatitude").Text), 6);
      Assert.Equal(11.2, double.Parse(Get<TextBox>(dialog, "txtLongitude").Text), 6);
      int zoom = (int)Get<NumericUpDown>(dialog, "nudZoom").Value;
      Size panel = Get<Panel>(dialog, "panel1").ClientSize;
      // Whether the corners' tile span fits in whole panel tiles at zoom z. With the 863x450 panel
      // that Show sets, the limits are 863 / 256 = 3 tiles across and 450 / 256 = 1 tile down.
      Func<int, bool> fits = z =>
      {
        GMap.NET.Point first = Projection.FromPixelToTileXY(Projection.FromLatLngToPixel(topLeft, z));
        GMap.NET.Point last = Projection.FromPixelToTileXY(Projection.FromLatLngToPixel(bottomRight, z));
        return last.X - first.X <= panel.Width / 256 && last.Y - first.Y <= panel.Height / 256;
      };
      // Together these two asserts require the largest zoom that still fits, not just any zoom
      // that fits.
      Assert.True(fits(zoom));
      Assert.False(fits(zoom + 1));

      // The track's red line spans its whole projected extent inside the picture.
      GMap.NET.Point from = Projection.FromLatLngToPixel(topLeft, zoom), to = Projection.FromLatLngToPixel(bottomRight, zoom);
      // Grows a bounding rectangle over every pure-red pixel inside the part of the picture the
      // panel shows.
      Rectangle red = Rectangle.Empty;
      using (Bitmap picture = SavedPicture())
        for (int x = 0; x < Math.Min(picture.Width, panel.Width); x++)
          for (int y = 0; y < Math.Min(picture.Height, panel.Height); y++)
            if ((picture.GetPixel(x, y).ToArgb() & 0xFFFFFF) == 0xFF0000)
              red = red.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(red, new Rectangle(x, y, 1, 1));
      // The drawn span may fall short of the projected one by up to 4 pixels or exceed it by 1. A
      // 200-pixel span accepts 196..201.
      Assert.InRange(red.Width, to.X - from.X - 4, to.X - from.X + 1);
      Assert.InRange(red.Height, to.Y - from.Y - 4, to.Y - from.Y + 1);
      dialog.Close();
    }

    [Fact]
    public void TheProjectionRoundTripsThroughPixels()
    {
      GMap.NET.Point origin = Projection.FromLatLngToPixel(new PointLatLng(0, 0), 0);
      // At zoom 0 the world is a single 256-pixel tile, so 0°/0° is its centre (128, 128).
      Assert.Equal(new[] { 128, 128 }, new[] { origin.X, origin.Y });

      GMap.NET.Point pixel = Projection.FromLatLngToPixel(new PointLatLng(49.936, 11.5535), 15);
      PointLatLng back = Projection.FromPixelToLatLng(pixel.X, pixel.Y, 15);
      // At zoom 15 the only loss is rounding to whole pixels, so four decimal places must survive
      // the round trip.
      Assert.Equal(49.936, back.Lat, 4);
      Assert.Equal(11.5535, back.Lng, 4);
    }

    [Fact]
    public void MovingTheMouseShowsTheCoordinatesUnderIt()
    {
      GMapDialog dialog = Go(Segment(new[] { 35, 50, 0d, 0 }, new[] { 35, 70, 0d, 10 }));
      Panel panel = Get<Panel>(dialog, "panel1");
      // OnMouseMove is protected, so it is called by reflection. Panel point (512, 256) is world
      // pixel (512, 512) at zoom 2, because the picture starts one tile row down; that is 0°/0°.
      typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.None, 0, 512, 256, 0) });

      // The tooltip is the resource format string filled with the PointLatLng under the mouse.
      Assert.Equal(string.Format(GPXAppResourceManager.ResourceManager.GetString("GPX_GMapDialog_panel1_MouseMove0"),
        new PointLatLng(0, 0)), Get<ToolTip>(dialog, "toolTip1").GetToolTip(panel));
      dialog.Close();
    }
  }
}
