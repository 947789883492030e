/*
 * Dialog that corrects elevations over a range of waypoints in one track segment: the user picks a
 * From and a To waypoint by number or by clicking on the track control, types the correct
 * elevations for both ends and chooses a temperature or factor correction. The constructor
 * subscribes to the track control's WayPointSelected event and FormClosing unsubscribes it.
 * btnFrom/btnTo arm a one-shot flag that the next selection consumes. On OK, the segment's
 * waypoints from From to To are rewritten in place: a linear drift is removed by time or distance,
 * the rise is scaled, and everything is shifted to the corrected start.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Utilities;

namespace GPX
{
    public partial class ElevationAdjustmentForm : FormEx
    {
        /// <summary>
        /// Segment whose waypoints are read and adjusted; set only by the public constructor.
        /// </summary>
        private TrackSegment _trackSegment = null;
        private TrackControl _trackControl = null;
        /// <summary>
        /// One-shot flags set by btnFrom/btnTo and cleared by the next waypoint selection; start
        /// wins if both are set.
        /// </summary>
        private Boolean _selectingStart = false;
        private Boolean _selectingEnd = false;

        /// <summary>
        /// Runs only InitializeComponent, so the segment and track control stay null and the
        /// value-changed handlers fall into their empty catch.
        /// </summary>
        private ElevationAdjustmentForm()
        {
            InitializeComponent();
        }

        #region private or protected support methods

        private System.Resources.ResourceManager ResourceManager
        {
            get { return GPXAppResourceManager.ResourceManager; }
        }

        #endregion

        public ElevationAdjustmentForm(TrackSegment trackSegment, TrackControl trackControl)
        {
            InitializeComponent();
            Localizer.LocalizeControl(this, GPXAppResourceManager.ResourceManager);

            _trackSegment = trackSegment;
            _trackControl = trackControl;
            _selectingStart = false;
            _selectingEnd = false;

            // Must be undone in FormClosing, otherwise the track control keeps calling into this
            // form after it closes.
            _trackControl.WayPointSelected += new TrackControl.WayPointSelectedEventHandler(_trackControl_WayPointSelected);

            // Both spinners have Minimum 1, so waypoint numbers run from 1 to Count.
            nudFrom.Maximum = nudTo.Maximum = trackSegment.WayPoints.Count;
            nudTo.Value = trackSegment.WayPoints.Count;

            // nudFrom keeps its designer value 1 and raises no ValueChanged, so its time and
            // elevation boxes are filled by calling the handler directly.
            this.nudFrom_ValueChanged(null, null);
        }

        private void _trackControl_WayPointSelected(object sender, WayPointSelectedEventArgs wpArgs)
        {
            if (wpArgs != null && wpArgs.SelectedWaypoint != null)
            {
                int waypointNr = wpArgs.SelectedWaypoint.Index;
                decimal elevation = wpArgs.SelectedWaypoint.Elevation;
                DateTime time = wpArgs.SelectedWaypoint.Time;

                if (_selectingStart)
                {
                    // Setting Value also raises nudFrom_ValueChanged, which writes the same two
                    // boxes again.
                    nudFrom.Value = waypointNr;
                    txtTimeFrom.Text = time.ToShortTimeString();
                    txtElevationFrom.Text = elevation.ToString();
                    _selectingStart = false;
                    return;
                }
                if (_selectingEnd)
                {
                    nudTo.Value = waypointNr;
                    txtTimeTo.Text = time.ToShortTimeString();
                    txtElevationTo.Text = elevation.ToString();
                    _selectingEnd = false;
                }
            }
        }

        private void btnFrom_Click(object sender, EventArgs e)
        {
            _selectingStart = true;
        }

        private void btnTo_Click(object sender, EventArgs e)
        {
            _selectingEnd = true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ElevationAdjustmentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_trackControl != null)
                    _trackControl.WayPointSelected -= new TrackControl.WayPointSelectedEventHandler(_trackControl_WayPointSelected);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows the chosen waypoint's time and elevation; a null lookup blanks both boxes, and
        /// btnOK_Click refuses to run while the elevation box is empty.
        /// </summary>
        private void nudFrom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                WayPoint selectedPoint = _trackSegment.GetWayPointByIndex(Convert.ToInt32(nudFrom.Value));
                if (selectedPoint == null)
                {
                    txtTimeFrom.Text = "";
                    txtElevationFrom.Text = "";
                }
                else
                {
                    txtTimeFrom.Text = selectedPoint.Time.ToShortTimeString();
                    txtElevationFrom.Text = selectedPoint.Elevation.ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        private void nudTo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                WayPoint selectedPoint = _trackSegment.GetWayPointByIndex(Convert.ToInt32(nudTo.Value));
                if (selectedPoint == null)
                {
                    txtTimeTo.Text = "";
                    txtElevationTo.Text = "";
                }
                else
                {
                    txtTimeTo.Text = selectedPoint.Time.ToShortTimeString();
                    txtElevationTo.Text = selectedPoint.Elevation.ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Double newElevStart, newElevEnd, newElevTempFactor, newElevUp;

            try
            {
                if (txtElevationFrom.Text == "")
                {
                    MessageBox.Show(ResourceManager.GetString("GPX_ElevationAdjustmentForm_btnOK_Click0"));
                    return;
                }
                if (txtElevationTo.Text == "")
                {
                    MessageBox.Show(ResourceManager.GetString("GPX_ElevationAdjustmentForm_btnOK_Click1"));
                    return;
                }

                if (!Double.TryParse(txtElevationStart.Text, out newElevStart))
                {
                    MessageBox.Show(ResourceManager.GetString("GPX_ElevationAdjustmentForm_btnOK_Click2"));
                    return;
                }

                if (!Double.TryParse(txtElevationEnd.Text, out newElevEnd))
                {
                    MessageBox.Show(ResourceManager.GetString("GPX_ElevationAdjustmentForm_btnOK_Click3"));
                    return;
                }

                newElevTempFactor = 1;
                if (!Double.TryParse(txtFactor.Text, out newElevTempFactor))
                    newElevTempFactor = 1; // optional: an empty or unreadable factor scales nothing
                // The temperature choice overrides any typed factor: factor = (273 + T) / 288, so
                // T = 30 gives 303 / 288 ≈ 1.052 and T = 15 gives exactly 1.
                Double temperature = 15;
                if (rbtTemperature.Checked )
                {
                    if (!Double.TryParse(txtTemperature.Text, out temperature))
                        temperature = 15;
                    newElevTempFactor = (273 + temperature) / (273 + 15);
                }

                Int32 nudFromSelValue = Convert.ToInt32(nudFrom.Value);
                Int32 nudToSelValue = Convert.ToInt32(nudTo.Value);

                // From must lie strictly before To; equal numbers would leave a zero time or
                // distance span for the rate division below.
                if (nudFromSelValue >= nudToSelValue)
                {
                    MessageBox.Show(ResourceManager.GetString("GPX_ElevationAdjustmentForm_btnOK_Click4"));
                    return;
                }

                WayPoint start = _trackSegment.GetWayPointByIndex(nudFromSelValue);
                WayPoint end = _trackSegment.GetWayPointByIndex(nudToSelValue);

                Double baseElev = Convert.ToDouble(start.Elevation);
                // Constant offset that moves the start waypoint to the corrected start value;
                // added to every point in the range.
                Double adjustSeg1 = newElevStart - baseElev;

                Double adjustSeg3 = newElevEnd - newElevStart;

                // Example: measured start 100, end 160, correct start 100, end 150, factor 1:
                // origElevUp 60, adjustSeg2 50, so 10 of excess rise to remove.
                Double origElevUp = Convert.ToDouble(end.Elevation - start.Elevation);
                Double adjustSeg2 = adjustSeg3 / newElevTempFactor;

                newElevUp = origElevUp - adjustSeg2;
                // The excess rise becomes a rate per meter or per second; over 1000 s the 10 above
                // gives 0.01 per second.
                if (rbtDistance.Checked)
                {
                    newElevUp = newElevUp / (end.GetTrackDistanceFromStart() - start.GetTrackDistanceFromStart());
                    // newElevUp now contains ups/meter
                }
                else
                {
                    newElevUp = newElevUp / (end.GetTimeSinceStartSeconds() - start.GetTimeSinceStartSeconds());
                    // newElevUp now contains ups/second
                }

                WayPoint adjWaypoint = start;
                // Walks the linked waypoints from start until the To index is passed or the
                // segment ends.
                while (adjWaypoint.Index <= nudToSelValue)
                {
                    Double addElev;

                    if (rbtDistance.Checked)
                    { 
                        // Start position minus current position is zero or negative, so the drift
                        // removed grows linearly from 0 at start to the full excess at To: with
                        // the example, the To point gets -1000 × 0.01 = -10, reaching 150.
                        addElev = (start.GetTrackDistanceFromStart() - adjWaypoint.GetTrackDistanceFromStart()) * newElevUp;
                    }
                    else
                    {
                        addElev = (start.GetTimeSinceStartSeconds() - adjWaypoint.GetTimeSinceStartSeconds()) * newElevUp;
                    }

                    adjWaypoint.AdjustPoint(0, 0, addElev);

                    // adjust elevation for temperature etc.
                    addElev = (Convert.ToDouble(adjWaypoint.Elevation) - baseElev) * (newElevTempFactor - 1);
                    addElev += adjustSeg1;

                    adjWaypoint.AdjustPoint(0, 0, addElev);

                    adjWaypoint = adjWaypoint.NextWaypoint;
                    if (adjWaypoint == null)
                        break;
                }

                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any failure, including a null waypoint lookup, is passed on here and leaves the
                // dialog open with points already adjusted.
                Utils.HandleException(ex);
            }
        }

    }
}
