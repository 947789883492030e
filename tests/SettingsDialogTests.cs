/*
 * Checks the About, Axes and Display dialogs the same way: set their properties, show them, read
 * back what the controls loaded, change the controls, then click OK or Cancel. RedrawRequested is
 * counted by a handler added after Show, so it counts only what the buttons raise. The tests check
 * both the properties written back and whether the dialog was disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using Xunit;
using static GPX.Tests.TestUi;

namespace GPX.Tests
{
  public class SettingsDialogTests
  {
    [Fact]
    public void AboutFormShowsTheAboutTextAndOkClosesIt()
    {
      AboutForm about = new AboutForm();
      about.Show();
      Assert.Equal(GPXAppResourceManager.ResourceManager.GetString("GPX_AboutForm_richTextBox1_Text"),
        Get<RichTextBox>(about, "richTextBox1").Text);
      Click(about, "btnOK");
      Assert.True(about.IsDisposed);
    }

    /// <summary>
    /// set runs before Show, so properties such as ShowMap are in place when the controls are
    /// loaded.
    /// </summary>
    static EditAxesDialog ShowAxes(Action<EditAxesDialog> set)
    {
      EditAxesDialog dialog = new EditAxesDialog
      {
        XCategory = DrawCategory.Time, YCategory = DrawCategory.Elevation, Zoom = 3, UseEqualScale = true,
        LastPointMaximum = 50, ShowAllPointsOfSegment = false, IndexOfFirstPointShown = 5, IndexOfLastPointShown = 40,
        MapType = MapType.GoogleMap, CacheDate = new DateTime(2026, 1, 2)
      };
      if (set != null)
        set(dialog);
      dialog.Show();
      return dialog;
    }

    [Fact]
    public void EditAxesDialogLoadsTheSettingsAndOkWritesThemBack()
    {
      EditAxesDialog dialog = ShowAxes(null);
      int redraws = 0;
      dialog.RedrawRequested += delegate { redraws++; };

      ComboBox x = Get<ComboBox>(dialog, "cmbXAxis");
      // The X axis offers exactly these five texts in this order, and DrawCategory.Time shows as
      // "Time since start".
      Assert.Equal(new object[] { "Longitude", "Latitude", "Elevation", "Time since start", "Distance along the track" },
        x.Items.Cast<object>());
      Assert.Equal("Time since start", x.Text);
      Assert.Equal("Elevation", Get<ComboBox>(dialog, "cmbYAxis").Text);
      Assert.Equal(3m, Get<NumericUpDown>(dialog, "nudZoom").Value);
      Assert.True(Get<CheckBox>(dialog, "chkScale").Checked);
      // ShowAllPointsOfSegment is false, and the selected-points box shows it checked.
      Assert.True(Get<CheckBox>(dialog, "chkSelPoints").Checked);
      Assert.Equal(5m, Get<NumericUpDown>(dialog, "nudFirstPoint").Value);
      Assert.Equal(40m, Get<NumericUpDown>(dialog, "nudLastPoint").Value);
      Assert.Equal(MapType.GoogleMap, Get<ComboBox>(dialog, "cmbMapType").SelectedItem);
      // Only the date part of the picker is compared.
      Assert.Equal(new DateTime(2026, 1, 2), Get<DateTimePicker>(dialog, "dtCache").Value.Date);
      // Localized where the resources hold a text, the designer's text elsewhere.
      Assert.Equal("Axes", dialog.Text);
      Assert.Equal("X:", Get<Label>(dialog, "label2").Text);

      x.SelectedItem = "Distance along the track";
      Get<NumericUpDown>(dialog, "nudZoom").Value = 7;
      Get<NumericUpDown>(dialog, "nudLastPoint").Value = 45;
      Get<ComboBox>(dialog, "cmbMapType").SelectedItem = MapType.GoogleSatellite;
      Get<CheckBox>(dialog, "chkKeepOnTop").Checked = true;
      // With keep-on-top checked, OK applies the settings and raises a redraw but leaves the
      // dialog open.
      Click(dialog, "btnOK");

      Assert.Equal(1, redraws);
      Assert.Equal(DrawCategory.Distance, dialog.XCategory);
      // Zoom is a float, so the control's 7 comes back as 7f.
      Assert.Equal(7f, dialog.Zoom);
      Assert.Equal(45, dialog.IndexOfLastPointShown);
      Assert.Equal(MapType.GoogleSatellite, dialog.MapType);
      Assert.False(dialog.IsDisposed);

      Get<CheckBox>(dialog, "chkKeepOnTop").Checked = false;
      // Without keep-on-top, OK applies the settings again, raises a second redraw and closes the
      // dialog.
      Click(dialog, "btnOK");
      Assert.Equal(2, redraws);
      Assert.True(dialog.IsDisposed);
    }

    [Fact]
    public void EditAxesDialogRejectsAnAxisTextThatNamesNoCategory()
    {
      EditAxesDialog dialog = ShowAxes(null);
      int redraws = 0;
      dialog.RedrawRequested += delegate { redraws++; };
      // "Speed" is not one of the five axis texts.
      Get<ComboBox>(dialog, "cmbXAxis").Text = "Speed";

      // OK answers with one message box and changes nothing: no redraw, the X axis is still Time,
      // and the dialog stays open.
      Assert.Single(AnswerMessageBoxes(() => Click(dialog, "btnOK")));
      Assert.Equal(0, redraws);
      Assert.Equal(DrawCategory.Time, dialog.XCategory);
      Assert.False(dialog.IsDisposed);
      dialog.Close();
    }

    [Fact]
    public void EditAxesDialogLocksScaleAndAxesWhileTheMapIsShown()
    {
      // While the map is shown, the X axis and the equal-scale box are disabled; unchecking the
      // map box enables the axes again.
      EditAxesDialog dialog = ShowAxes(d => d.ShowMap = true);
      Assert.False(Get<ComboBox>(dialog, "cmbXAxis").Enabled);
      Assert.False(Get<CheckBox>(dialog, "chkScale").Enabled);
      Get<CheckBox>(dialog, "chkMap").Checked = false;
      Assert.True(Get<ComboBox>(dialog, "cmbYAxis").Enabled);
      dialog.Close();
    }

    static EditViewDialog ShowView()
    {
      // Each value differs from what ChangeView sets, so every change can be seen afterwards.
      EditViewDialog dialog = new EditViewDialog
      {
        DrawWaypoints = true, DrawTrackLine = false, DrawPhotos = true, DrawPointsOfInterest = false,
        StyleForWaypoints = WaypointsStyle.BigCircle, StyleForPoI = WaypointsStyle.SmallX,
        TrackThickness = 2.5f, PhotoSize = PhotoSize.Medium
      };
      dialog.Show();
      return dialog;
    }

    static void ChangeView(EditViewDialog dialog)
    {
      Get<CheckBox>(dialog, "chkTrackline").Checked = true;
      Get<CheckBox>(dialog, "chkPhotos").Checked = false;
      Get<ComboBox>(dialog, "cmbWaypointStyle").SelectedItem = "Small square";
      Get<ComboBox>(dialog, "cmbPOIStyle").SelectedItem = "Big plus";
      Get<NumericUpDown>(dialog, "nudTrackThickness").Value = 4;
      Get<ComboBox>(dialog, "cmbPhotoStyle").SelectedItem = "Large";
    }

    [Fact]
    public void EditViewDialogLoadsTheSettingsAndOkWritesThemBack()
    {
      EditViewDialog dialog = ShowView();
      int redraws = 0;
      dialog.RedrawRequested += delegate { redraws++; };

      Assert.True(Get<CheckBox>(dialog, "chkWaypoints").Checked);
      Assert.False(Get<CheckBox>(dialog, "chkTrackline").Checked);
      // The thickness box is disabled while the track line is off.
      Assert.False(Get<NumericUpDown>(dialog, "nudTrackThickness").Enabled);
      Assert.True(Get<CheckBox>(dialog, "chkPhotos").Checked);
      Assert.False(Get<CheckBox>(dialog, "chkPOI").Checked);
      // The waypoint style list holds eight styles; SmallX shows as "Small cross".
      Assert.Equal(8, Get<ComboBox>(dialog, "cmbWaypointStyle").Items.Count);
      Assert.Equal("Big circle", Get<ComboBox>(dialog, "cmbWaypointStyle").Text);
      Assert.Equal("Small cross", Get<ComboBox>(dialog, "cmbPOIStyle").Text);
      Assert.Equal(2.5m, Get<NumericUpDown>(dialog, "nudTrackThickness").Value);
      Assert.Equal("Medium", Get<ComboBox>(dialog, "cmbPhotoStyle").Text);
      Assert.Equal("Display", dialog.Text);
      // The ampersand is the button's keyboard mnemonic.
      Assert.Equal("&Cancel", Get<Button>(dialog, "btnCancel").Text);

      ChangeView(dialog);
      Click(dialog, "btnOK");

      Assert.Equal(1, redraws);
      Assert.True(dialog.DrawTrackLine);
      Assert.False(dialog.DrawPhotos);
      Assert.Equal(WaypointsStyle.SmallSquare, dialog.StyleForWaypoints);
      Assert.Equal(WaypointsStyle.BigPlus, dialog.StyleForPoI);
      Assert.Equal(4f, dialog.TrackThickness);
      Assert.Equal(PhotoSize.Large, dialog.PhotoSize);
      Assert.True(dialog.IsDisposed);
    }

    [Fact]
    public void EditViewDialogCancelLeavesTheSettings()
    {
      EditViewDialog dialog = ShowView();
      int redraws = 0;
      dialog.RedrawRequested += delegate { redraws++; };
      ChangeView(dialog);
      // Cancel raises no redraw, keeps every property and disposes the dialog.
      Click(dialog, "btnCancel");

      Assert.Equal(0, redraws);
      Assert.False(dialog.DrawTrackLine);
      Assert.True(dialog.DrawPhotos);
      Assert.Equal(WaypointsStyle.BigCircle, dialog.StyleForWaypoints);
      Assert.Equal(WaypointsStyle.SmallX, dialog.StyleForPoI);
      Assert.Equal(2.5f, dialog.TrackThickness);
      Assert.Equal(PhotoSize.Medium, dialog.PhotoSize);
      Assert.True(dialog.IsDisposed);
    }
  }
}
