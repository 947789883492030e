/*
 * Drives ElevationAdjustmentForm through its named controls and checks the elevations it leaves on
 * a segment. It covers time, distance and temperature corrections, plus the two input errors that
 * keep the dialog open and leave the points unchanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static GPX.Tests.TestUi;

namespace GPX.Tests
{
  public class ElevationAdjustmentTests
  {
    /// <summary>
    /// Opens the dialog on a fresh TrackControl, then enters the point range and the wanted start
    /// and end elevations.
    /// </summary>
    static ElevationAdjustmentForm Show(TrackSegment segment, int from, int to, string start, string end)
    {
      ElevationAdjustmentForm form = new ElevationAdjustmentForm(segment, new TrackControl());
      form.Show();
      Get<NumericUpDown>(form, "nudFrom").Value = from;
      Get<NumericUpDown>(form, "nudTo").Value = to;
      Get<TextBox>(form, "txtElevationStart").Text = start;
      Get<TextBox>(form, "txtElevationEnd").Text = end;
      return form;
    }

    static double[] Elevations(TrackSegment segment)
    {
      return segment.WayPoints.Select(w => (double)w.Elevation).ToArray();
    }

    [Fact]
    public void TimeModePutsTheRangeOnTheEnteredElevations()
    {
      TrackSegment segment = Segment(new[] { 0, 0, 100d, 0 }, new[] { 0, 0, 130d, 100 }, new[] { 0, 0, 125d, 200 },
        new[] { 0, 0, 170d, 300 }, new[] { 0, 0, 180d, 400 });
      // Points 2 to 4 (130, 125 and 170 m at 100 to 300 s) should run from 200 to 260 m.
      ElevationAdjustmentForm form = Show(segment, 2, 4, "200", "260");
      // An empty factor scales nothing.
      Get<RadioButton>(form, "rbtFactor").Checked = true;
      Get<TextBox>(form, "txtFactor").Text = "";
      // No message box appears, and the click closes the dialog with OK.
      Assert.Empty(AnswerMessageBoxes(() => Click(form, "btnOK")));

      // Recorded climb 40 m, wanted 60 m over 200 s: +0.1 m/s, then everything +70 m.
      Assert.Equal(new[] { 100d, 200, 205, 260, 180 }, Elevations(segment));
      Assert.Equal(DialogResult.OK, form.DialogResult);
    }

    [Fact]
    public void DistanceModeFollowsTheTrackOnALoop()
    {
      // This is a loop whose last point lies about 1 m from the first, while the track runs about
      // 444 m. A straight-line distance would therefore give nearly nothing.
      TrackSegment segment = Segment(new[] { 0, 0, 100d, 0 }, new[] { 0, 0.001, 110d, 60 }, new[] { 0.001, 0.001, 120d, 70 },
        new[] { 0.001, 0, 130d, 300 }, new[] { 0.00001, 0, 140d, 310 });
      // The distances are read before the change, which only alters elevations and keeps them
      // valid.
      double[] distances = segment.WayPoints.Select(w => w.GetTrackDistanceFromStart()).ToArray();
      ElevationAdjustmentForm form = Show(segment, 1, 5, "100", "100");
      Get<RadioButton>(form, "rbtDistance").Checked = true;
      Click(form, "btnOK");

      double[] elevations = Elevations(segment);
      // The end goes from 140 to the entered 100.
      Assert.Equal(100, elevations[4], 6);
      // The 40 m excess is taken off in proportion to the distance travelled, so halfway along
      // loses 20 m.
      for (int i = 0; i < 5; i++)
        Assert.Equal(100 + 10 * i - 40 * distances[i] / distances[4], elevations[i], 6);
    }

    [Fact]
    public void TemperatureScalesTheClimbAboveTheStart()
    {
      TrackSegment segment = Segment(new[] { 0, 0, 100d, 0 }, new[] { 0, 0, 150d, 100 }, new[] { 0, 0, 160d, 200 },
        new[] { 0, 0, 200d, 300 });
      ElevationAdjustmentForm form = Show(segment, 1, 4, "100", "200");
      Get<TextBox>(form, "txtTemperature").Text = "30";
      Click(form, "btnOK");

      // factor ≈ 1.0521 and drift ≈ 0.0165 m/s, so point 2 becomes about 150.87 m.
      double factor = 303.0 / 288.0;
      double drift = (100 - 100 / factor) / 300;
      double[] elevations = Elevations(segment);
      Assert.Equal(100 + (50 - 100 * drift) * factor, elevations[1], 6);
      Assert.Equal(100 + (60 - 200 * drift) * factor, elevations[2], 6);
      // The 100 m climb is shrunk to 100 / factor by the drift, so scaling brings it back to
      // exactly 200.
      Assert.Equal(200, elevations[3], 6);
    }

    [Fact]
    public void FromNotBeforeToShowsItsMessageAndChangesNothing()
    {
      TrackSegment segment = Segment(new[] { 0, 0, 100d, 0 }, new[] { 0, 0, 130d, 100 }, new[] { 0, 0, 125d, 200 },
        new[] { 0, 0, 170d, 300 });
      // A range of 3 to 3 is rejected.
      ElevationAdjustmentForm form = Show(segment, 3, 3, "200", "260");

      Assert.Equal(new[] { GPXAppResourceManager.ResourceManager.GetString("GPX_ElevationAdjustmentForm_btnOK_Click4") },
        AnswerMessageBoxes(() => Click(form, "btnOK")));
      Assert.Equal(new[] { 100d, 130, 125, 170 }, Elevations(segment));
      // The dialog stays open after the message.
      Assert.False(form.IsDisposed);
      form.Close();
    }

    [Fact]
    public void ACorrectedElevationThatIsNoNumberShowsItsMessage()
    {
      TrackSegment segment = Segment(new[] { 0, 0, 100d, 0 }, new[] { 0, 0, 130d, 100 });
      // "high" cannot be read as a number.
      ElevationAdjustmentForm form = Show(segment, 1, 2, "200", "high");

      Assert.Equal(new[] { GPXAppResourceManager.ResourceManager.GetString("GPX_ElevationAdjustmentForm_btnOK_Click3") },
        AnswerMessageBoxes(() => Click(form, "btnOK")));
      Assert.Equal(new[] { 100d, 130 }, Elevations(segment));
      form.Close();
    }
  }
}
