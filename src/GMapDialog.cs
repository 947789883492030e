/*
 * Shows map tiles from the shared GMap.NET core in a panel and draws the active track segment and
 * a latitude/longitude grid over them. Go and Track set position, zoom and map type on the core.
 * The core's OnNeedInvalidation then either draws at once or, within two seconds of the last draw,
 * marks a draw as pending for timer1 to run on a later tick. DrawImage composes tiles, grid and
 * track into one bitmap, saves it to a fixed path and repaints the panel, whose Paint handler only
 * copies that bitmap. After Track, every element is shifted by _LeftOffset and _TopOffset so that
 * the track's lower-right corner fits inside the panel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GMap.NET.CacheProviders;
using GMap.NET.Internals;
using GMap.NET.WindowsForms;
using Utilities;

namespace GPX
{
    public partial class GMapDialog : FormEx
    {
        /// <summary>
        /// Shared core taken from Core.Instance; the constructor attaches its handlers and Dispose
        /// removes them.
        /// </summary>
        private Core _Core;
        /// <summary>
        /// Composite of tiles, grid and track built by DrawImage. It is replaced and disposed on
        /// each redraw, painted by panel1_Paint and written out by SaveBitmap, and stays null until
        /// the first draw that finds a tile extension.
        /// </summary>
        private Bitmap _Bitmap = null;
        /// <summary>
        /// Time the last draw finished; _Core_OnNeedInvalidation uses it to allow at most one
        /// immediate draw per two seconds.
        /// </summary>
        private DateTime _LastDrawTime;
        /// <summary>
        /// Segment whose waypoints are drawn and whose bounds drive the Track view, the grid and
        /// the offsets.
        /// </summary>
        private TrackSegment _ActiveTrackSegment;
        /// <summary>
        /// Set when an invalidation arrives too soon after the last draw; timer1_Tick draws only
        /// while it is set, and DrawImage clears it.
        /// </summary>
        private bool _DrawPending = false;
        /// <summary>
        /// Set by btnTrack_Click and cleared by btnOK_Click; while it is set, each DrawImage
        /// recomputes both offsets through DetermineOffset.
        /// </summary>
        private bool _UseOffset = false;
        /// <summary>
        /// Pixels by which tiles, grid lines and track are all shifted left and up, which keeps
        /// them aligned; zero unless the Track view needs a shift.
        /// </summary>
        private int _LeftOffset = 0;
        private int _TopOffset = 0;

        /// <summary>
        /// Shortcut to the application's shared resources, used here for the tooltip format string.
        /// </summary>
        private System.Resources.ResourceManager ResourceManager
        {
            get { return GPXAppResourceManager.ResourceManager; }
        }

        public GMapDialog(TrackSegment activeTrackSegment) {
            InitializeComponent();
            _ActiveTrackSegment = activeTrackSegment;

            // GMap.NET's cache and proxy settings are process-wide, so they are set before the
            // core starts loading tiles. Tiles are cached on disk under the default location and
            // come back as WindowsFormsImage objects, which DrawImage casts overlays to.
            FilePureImageCache cache = new FilePureImageCache();
            cache.CacheLocation = Defaults.GMapsFileCacheLocation;
            GMap.NET.Internals.Cache.Instance.ImageCache = cache;
            GMap.NET.GMaps.Instance.ImageProxy = new WindowsFormsImageProxy();
            GMap.NET.GMaps.Instance.UseGeocoderCache = true;
            GMap.NET.GMaps.Instance.UseMemoryCache = true;
            GMap.NET.GMaps.Instance.UsePlacemarkCache = true;

            // Core.Instance is shared. The handlers attached here stay on it until the dialog is
            // disposed.
            _Core = Core.Instance;
            // Satellite matches the default selection that GMapDialog_Load puts in the combo box.
            _Core.MapType = GMap.NET.MapType.GoogleSatellite;
            _Core.Projection = new GMap.NET.Projections.MercatorProjection();
            _Core.OnTileLoadComplete += new GMap.NET.TileLoadComplete(_Core_OnTileLoadComplete);
            _Core.OnCurrentPositionChanged += new GMap.NET.CurrentPositionChanged(_Core_OnCurrentPositionChanged);
            _Core.OnMapDrag += new GMap.NET.MapDrag(_Core_OnMapDrag);
            _Core.OnMapTypeChanged += new GMap.NET.MapTypeChanged(_Core_OnMapTypeChanged);
            _Core.OnMapZoomChanged += new GMap.NET.MapZoomChanged(_Core_OnMapZoomChanged);
            _Core.OnNeedInvalidation += new GMap.NET.NeedInvalidation(_Core_OnNeedInvalidation);
            _Core.OnTileLoadStart += new GMap.NET.TileLoadStart(_Core_OnTileLoadStart);
            _Core.StartSystem();
        }

        private void _Core_OnTileLoadStart() {
        }

        private void _Core_OnMapZoomChanged() {
        }


        private void _Core_OnMapTypeChanged(GMap.NET.MapType type) {
        }

        private void _Core_OnMapDrag() {
        }

        private void _Core_OnCurrentPositionChanged(GMap.NET.PointLatLng point) {
        }

        private void pictureBox1_SizeChanged(object sender, EventArgs e) {
        }

        private void _Core_OnTileLoadComplete() {
        }

        /// <summary>
        /// The core can raise this from another thread, so the call is sent to the UI thread with
        /// Invoke, which waits until the handler has run there.
        /// </summary>
        private void _Core_OnNeedInvalidation() {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(_Core_OnNeedInvalidation));
                return;
            }

            // 20,000,000 ticks of 100 ns make two seconds; an invalidation within that window only
            // marks a draw as pending for timer1_Tick.
            if (DateTime.Now - _LastDrawTime < new TimeSpan(20000000))
            {
                _DrawPending = true;
                return;
            }

            // Stopping and restarting the timer around the draw puts its next tick a full 2.5 s
            // after this draw.
            timer1.Stop();
            DrawImage();
            timer1.Start();

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // double.Parse follows the current culture's decimal separator; text that does not
                // parse throws and is handled by the catch below.
                double longitude = double.Parse(txtLongitude.Text);
                double latitude = double.Parse(txtLatitude.Text);
                int zoom = (int)nudZoom.Value;
                // A typed position is shown unshifted, so the offsets are cleared and
                // DetermineOffset is not called.
                _UseOffset = false;
                _LeftOffset = 0;
                _TopOffset = 0;

                // The position, zoom, map type and size changes are grouped between BeginUpdate
                // and EndUpdate so the core handles them together.
                _Core.BeginUpdate();
                _Core.CurrentPosition = new GMap.NET.PointLatLng(latitude, longitude);
                _Core.Zoom = zoom;
                _Core.MapType = (GMap.NET.MapType)cmbMapType.SelectedItem;
                // Passes the panel's client size less one tile in each direction, the same values
                // btnTrack_Click passes.
                _Core.OnMapSizeChanged(panel1.ClientSize.Width - _Core.Projection.TileSize.Width, panel1.ClientSize.Height - _Core.Projection.TileSize.Height);
                _Core.EndUpdate();
            }
            catch (Exception x)
            {
                // Parse, cast and core failures all go to the shared exception handler.
                Utils.HandleException(x);
            }
        }

        


        private void GMapDialog_Load(object sender, EventArgs e)
        {
            // Every MapType value is listed in enum order, so the click handlers can cast
            // SelectedItem straight back to MapType.
            cmbMapType.Items.Clear();
            foreach (Enum value in Enum.GetValues(typeof(GMap.NET.MapType)))
            {
                cmbMapType.Items.Add(value);
            }
            cmbMapType.SelectedItem = GMap.NET.MapType.GoogleSatellite;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

            try
            {
                // Null before the first draw. The bitmap is drawn at the panel origin at its own
                // size, so any part beyond the panel is clipped.
                if (_Bitmap != null)
                {
                    e.Graphics.DrawImageUnscaled(_Bitmap, 0, 0);
                }
            }
            catch (Exception)
            {
            }
        }

        private void DrawImage() {
            // Calls from other threads are sent to the UI thread, which owns the bitmap, the panel
            // and the timer.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(DrawImage));
                return;
            }


            // Clearing the flag first means a pending draw is used up even when the core reports
            // no extension and nothing is drawn.
            _DrawPending = false;

            Point min = new Point();
            Point max = new Point();
            // GetExtension gives the smallest and largest tile indices to draw; when it returns
            // false, the old bitmap stays in place.
            if (_Core.tileDrawingList.GetExtension(ref min, ref max))
            {
                _LastDrawTime = DateTime.Now;

                if (_Bitmap != null) {
                    _Bitmap.Dispose();
                    GC.WaitForPendingFinalizers();
                    GC.Collect();
                }

                // The offsets must be known before any tile is placed, because tiles, grid and
                // track all subtract them.
                if (_UseOffset)
                    DetermineOffset();

                // One cell per tile of the extension: with min (10,20), max (13,22) and 256-pixel
                // tiles, the bitmap is 4×256 = 1024 by 3×256 = 768 pixels.
                _Bitmap = new Bitmap((max.X - min.X + 1) * _Core.Projection.TileSize.Width, (max.Y - min.Y + 1) * _Core.Projection.TileSize.Height);
                Graphics g = Graphics.FromImage(_Bitmap);

                for (int x = min.X; x <= max.X; x++)
                {
                    for (int y = min.Y; y <= max.Y; y++)
                    {
                        // Tiles are looked up by index, and each tile's overlays are drawn in list
                        // order, each later one over the earlier ones.
                        Tile t = _Core.Matrix[new GMap.NET.Point(x, y)];
                        if (t != null)
                        {
                            foreach (GMap.NET.PureImage pureImage in t.Overlays)
                            {
                                WindowsFormsImage img = pureImage as WindowsFormsImage;
                                if (img != null)
                                {
                                    Image bm = img.Img;
                                    if (bm != null)
                                    {
                                        // Tile (12,21), with min (10,20), 256-pixel tiles and
                                        // _LeftOffset 82, lands at x = 2×256 − 82 = 430 and y =
                                        // 256.
                                        int xoff = (x - min.X) * _Core.Projection.TileSize.Width - _LeftOffset;
                                        int yoff = (y - min.Y) * _Core.Projection.TileSize.Height - _TopOffset;

                                        Point drawPoint = new Point(xoff, yoff);
                                        g.DrawImage(bm, drawPoint);
                                    }
                                }
                            }
                        }
                        else
                        {
                            int xoff = (x - min.X) * _Core.Projection.TileSize.Width - _LeftOffset;
                            int yoff = (y - min.Y) * _Core.Projection.TileSize.Height - _TopOffset;

                            // A tile the matrix does not hold yet is filled with a plain colour
                            // until it loads.
                            g.FillRectangle(Brushes.Bisque, xoff, yoff, _Core.Projection.TileSize.Width, _Core.Projection.TileSize.Height);
                        }
                    }
                }

                // DrawGridMap opens its own Graphics on _Bitmap, so it must run after the bitmap
                // is created. DrawTrack draws last, on top, and also saves the bitmap and repaints
                // the panel.
                DrawGridMap();
                DrawTrack(g);
                
                g.Dispose();
                GC.WaitForPendingFinalizers();
                GC.Collect();
                // Set again at the end, so the two-second window counts from the finished draw.
                _LastDrawTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Draws about ten latitude and ten longitude lines over the tile area, each labelled with
        /// its value, and fetches the extension again on its own.
        /// </summary>
        private void DrawGridMap()
        {
            Point lt = new Point();
            Point br = new Point();
            if (_Core.tileDrawingList.GetExtension(ref lt, ref br))
            {
                // Tile indices become pixels: lt is the top-left corner of the first tile and br
                // the bottom-right corner of the last, so they project to the north-west and
                // south-east limits.
                lt = new Point(lt.X * _Core.Projection.TileSize.Width, lt.Y * _Core.Projection.TileSize.Height);
                br = new Point((br.X + 1) * _Core.Projection.TileSize.Width, (br.Y + 1) * _Core.Projection.TileSize.Height);
                int zoom = _Core.Zoom;
                GMap.NET.PointLatLng ltPPoint = _Core.Projection.FromPixelToLatLng(lt.X, lt.Y, zoom);
                GMap.NET.PointLatLng brPPoint = _Core.Projection.FromPixelToLatLng(br.X, br.Y, zoom);

                // Grid lines are projected at the track's centre on the other axis; under Mercator
                // a latitude's row does not depend on longitude, and a longitude's column does not
                // depend on latitude.
                BoundsEx bounds = _ActiveTrackSegment.TrackBounds;
                GMap.NET.PointLatLng p = new GMap.NET.PointLatLng(((double)bounds.LatitudeMaximum + (double)bounds.LatitudeMinimum) / 2.0,
                    ((double)bounds.LongitudeMaximum + (double)bounds.LongitudeMinimum) / 2.0);

                Pen pen = new Pen(Color.Wheat);
                Brush fgBrush = Brushes.White;
                Font myFont = new Font("Arial", 8);
                Graphics g = Graphics.FromImage(_Bitmap);

                try
                {
                    double stepUnit, valueStep;
                    int decimalStepDigits, widthRoundDigit;
                    double horizontalValue, verticalValue;

                    #region draw latitude gridlines

                    // determine proper step between gridlines in value-space
                    stepUnit = 0;
                    // A tenth of the visible span is rounded to one significant digit. A span of
                    // 0.37° gives 0.037, floor(log10) = −2, stepUnit 0.01 and two decimals;
                    // Math.Round(3.7) = 4, so lines fall every 0.04°.
                    valueStep = (ltPPoint.Lat - brPPoint.Lat) / 10.0;
                    decimalStepDigits = 0;
                    widthRoundDigit = Convert.ToInt32(Math.Floor(Math.Log10(valueStep)));
                    // A span of 23° gives 2.3, digit 0, stepUnit 1, no decimals and a step of 2°.
                    if (widthRoundDigit >= 0)
                    {
                        stepUnit = Convert.ToInt32(Math.Pow(10, widthRoundDigit));
                        decimalStepDigits = 0;
                    }
                    else
                    {
                        stepUnit = 1.0/(Math.Pow(10, -widthRoundDigit));
                        decimalStepDigits = -widthRoundDigit;
                    }
                    valueStep = stepUnit*Math.Round(valueStep/stepUnit, 0);
                    horizontalValue = 0;
                    // The first line is the southern limit rounded to the nearest multiple of the
                    // step: 49.91 / 0.04 = 1247.75, which becomes 1248 and gives 49.92. A limit
                    // within 0.0001 of zero starts at 0.
                    if (Math.Abs(brPPoint.Lat) > 0.0001)
                    {
                        horizontalValue = Convert.ToInt32(brPPoint.Lat/valueStep)*valueStep;
                    }

                    // draw all of the gridlines
                    while (horizontalValue <= ltPPoint.Lat)
                    {
                        GMap.NET.Point gridLinePoint = _Core.Projection.FromLatLngToPixel(
                            new GMap.NET.PointLatLng(horizontalValue, p.Lng),
                            zoom);
                        // Row within the bitmap: the projected row less the first tile's top edge,
                        // less the same offset applied to the tiles.
                        int gridLinePixel = gridLinePoint.Y - lt.Y - _TopOffset;
                        g.DrawLine(pen, 0, gridLinePixel, _Bitmap.Width, gridLinePixel);
                        String gridLabel = horizontalValue.ToString("F" + decimalStepDigits.ToString());
                        g.DrawString(gridLabel, myFont, fgBrush, 0, gridLinePixel);
                        // Rounding each sum to the label precision keeps repeated floating-point
                        // additions on the step multiples.
                        horizontalValue = Math.Round(horizontalValue + valueStep, decimalStepDigits);
                    }

                    #endregion

                    #region draw longitude gridlines

                    // determine proper step between gridlines in value-space
                    stepUnit = 0;
                    // The same step rule for longitude, running from the west edge (lt) to the
                    // east edge (br).
                    valueStep = (brPPoint.Lng - ltPPoint.Lng) / 10.0;
                    decimalStepDigits = 0;
                    widthRoundDigit = Convert.ToInt32(Math.Floor(Math.Log10(valueStep)));
                    if (widthRoundDigit >= 0)
                    {
                        stepUnit = Convert.ToInt32(Math.Pow(10, widthRoundDigit));
                        decimalStepDigits = 0;
                    }
                    else
                    {
                        stepUnit = 1.0/(Math.Pow(10, -widthRoundDigit));
                        decimalStepDigits = -widthRoundDigit;
                    }
                    valueStep = stepUnit*Math.Round(valueStep/stepUnit, 0);
                    verticalValue = 0;
                    if (Math.Abs(ltPPoint.Lng) > 0.0001)
                    {
                        verticalValue = Convert.ToInt32(ltPPoint.Lng/valueStep)*valueStep;
                    }

                    // draw all of the gridlines
                    while (verticalValue <= brPPoint.Lng)
                    {
                        GMap.NET.Point gridLinePoint = _Core.Projection.FromLatLngToPixel(
                            new GMap.NET.PointLatLng(p.Lat, verticalValue),
                            zoom);
                        int gridLinePixel = gridLinePoint.X - lt.X - _LeftOffset;
                        g.DrawLine(pen, gridLinePixel, 0, gridLinePixel, _Bitmap.Height);
                        String gridLabel = verticalValue.ToString("F" + decimalStepDigits.ToString());
                        // Longitude labels sit 12 pixels above the bottom of the panel's client
                        // area, so they stay visible when the bitmap is taller than the panel.
                        g.DrawString(gridLabel, myFont, fgBrush, gridLinePixel, panel1.ClientSize.Height - 12);
                        verticalValue = Math.Round(verticalValue + valueStep, decimalStepDigits);
                    }

                    #endregion
                }
                catch
                {
                }
                finally
                {
                    // The shared brush comes from Brushes and must not be disposed.
                    pen.Dispose();
                    myFont.Dispose();
                    g.Dispose();
                }
            }

        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Converts panel coordinates to latitude and longitude through the core; the
                // resource string gets the point as its only format argument.
                GMap.NET.PointLatLng p = _Core.FromLocalToLatLng(e.X, e.Y);

                String text = String.Format(ResourceManager.GetString("GPX_GMapDialog_panel1_MouseMove0"), p);

                toolTip1.SetToolTip(panel1, text);
            }
            catch
            {
            }
        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            // Removes the coordinate tooltip once the pointer leaves the panel.
            toolTip1.RemoveAll();
        }

        /// <summary>
        /// Projects each waypoint into panel coordinates, shifts it by the offsets and joins it to
        /// the previous waypoint with a line.
        /// </summary>
        private void DrawTrack(Graphics graphics) {
            Point previousPoint = new Point();
            Point emptyPoint = new Point();

            foreach (WayPoint wayPoint in _ActiveTrackSegment.WayPoints) {
                Point point = _Core.FromLatLngToLocal(new GMap.NET.PointLatLng((double)wayPoint.Latitude, (double)wayPoint.Longitude)).ToDrawingPoint();
                point.Offset(-_LeftOffset, -_TopOffset);

                Point linePoint;
                // (0,0) stands for "no previous point". The first waypoint gets a zero-length line
                // to itself, and the waypoint after one that lands exactly on (0,0) is not joined
                // to it.
                if (previousPoint != emptyPoint) {
                    linePoint = previousPoint;
                } else {
                    linePoint = point;
                }

                DrawWaypoint(graphics, point, linePoint);

                previousPoint = point;
            }

            // The bitmap is saved and the panel repainted once per draw, after the whole track is
            // on the bitmap; Refresh repaints at once.
            SaveBitmap();
            panel1.Refresh();
            // Update the map when finished.
            if (_Core.tileLoadQueue.Count > 0) {
                _Core.StartProcessLoadTasks();
            }
        }

        /// <summary>
        /// createMemo, waypointsStyle and showWaypoints are fixed locals, so each call draws a red
        /// segment and a small plus in the first waypoint colour.
        /// </summary>
        private void DrawWaypoint(Graphics graphics, Point point, Point previousPoint) {
            bool createMemo = false;
            WaypointsStyle waypointsStyle = WaypointsStyle.SmallPlus;
            bool showWaypoints = true;

            Pen penTrail;
            Pen trailPen = new Pen(Color.Red);
            Pen trailTrackedPen = new Pen(Color.Goldenrod);

            Pen waypointPen;
            Pen waypointPen1 = new Pen(Color.BlanchedAlmond);
            Pen waypointPen2 = new Pen(Color.Gold);

            // Setup trail color.
            if (createMemo) {
                penTrail = trailTrackedPen;
            } else {
                penTrail = trailPen;
            }

            graphics.DrawLine(penTrail, previousPoint, point);

            // Draw waypoints.
            if (showWaypoints) {
                if (createMemo) {
                    waypointPen = waypointPen2;
                } else {
                    waypointPen = waypointPen1;
                }

                // Draw marker
                switch (waypointsStyle) {
                        // Small markers reach 2 pixels from the point and big ones 4; circles and
                        // squares use a 4- or 8-pixel box centred on the point.
                        case WaypointsStyle.SmallPlus:
                            graphics.DrawLine(waypointPen, point.X - 2, point.Y, point.X + 2, point.Y);
                            graphics.DrawLine(waypointPen, point.X, point.Y - 2, point.X, point.Y + 2);
                            break;
                        case WaypointsStyle.BigPlus:
                            graphics.DrawLine(waypointPen, point.X - 4, point.Y, point.X + 4, point.Y);
                            graphics.DrawLine(waypointPen, point.X, point.Y - 4, point.X, point.Y + 4);
                            break;
                        case WaypointsStyle.SmallCircle:
                            graphics.DrawEllipse(waypointPen, point.X - 2, point.Y - 2, 4, 4);
                            break;
                        case WaypointsStyle.BigCircle:
                            graphics.DrawEllipse(waypointPen, point.X - 4, point.Y - 4, 8, 8);
                            break;
                        case WaypointsStyle.SmallX:
                            graphics.DrawLine(waypointPen, point.X - 2, point.Y - 2, point.X + 2, point.Y + 2);
                            graphics.DrawLine(waypointPen, point.X - 2, point.Y + 2, point.X + 2, point.Y - 2);
                            break;
                        case WaypointsStyle.BigX:
                            graphics.DrawLine(waypointPen, point.X - 4, point.Y - 4, point.X + 4, point.Y + 4);
                            graphics.DrawLine(waypointPen, point.X - 4, point.Y + 4, point.X + 4, point.Y - 4);
                            break;
                        case WaypointsStyle.SmallSquare:
                            graphics.DrawRectangle(waypointPen, point.X - 2, point.Y - 2, 4, 4);
                            break;
                        case WaypointsStyle.BigSquare:
                            graphics.DrawRectangle(waypointPen, point.X - 4, point.Y - 4, 8, 8);
                            break;
                }
            }
            // The four pens are created on every call and released here, so once per waypoint.
            trailPen.Dispose(); trailTrackedPen.Dispose(); waypointPen1.Dispose(); waypointPen2.Dispose();
                
        }

        /// <summary>
        /// The rendered picture is written to a fixed path for other views to read. After a failure
        /// it waits one second and tries again, up to retries times; then the error is shown.
        /// </summary>
        private void SaveBitmap(int retries = 3) {
            // With the default of 3, the save is tried up to four times. Each wait sleeps the
            // calling thread, which during a draw is the UI thread.
            try {
                if (_Bitmap != null) {
                    _Bitmap.Save(Defaults.TrackControl_BitmapPath, System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
            catch (Exception x) {
                if (retries == 0) {
                    Utils.HandleException(x);
                    return;
                }
                Thread.Sleep(1000);
                SaveBitmap(retries - 1);
            }
        }

        /// <summary>
        /// Runs every 2.5 s on the UI thread and draws only when the throttle held an invalidation
        /// back.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            if (_DrawPending) {
                DrawImage();
            }
        }

        private void btnTrack_Click(object sender, EventArgs e) {
            try {
                // Bounds are recalculated first, so the centre, the zoom and the later
                // DetermineOffset use the segment's current points.
                _ActiveTrackSegment.CalculateBounds();
                BoundsEx bounds = _ActiveTrackSegment.TrackBounds;
                GMap.NET.PointLatLng p = new GMap.NET.PointLatLng(((double)bounds.LatitudeMaximum + (double)bounds.LatitudeMinimum) / 2.0,
                    ((double)bounds.LongitudeMaximum + (double)bounds.LongitudeMinimum) / 2.0);
                // The centre goes back into the text boxes in the current culture's format, so Go
                // can parse it again.
                txtLatitude.Text = p.Lat.ToString();
                txtLongitude.Text = p.Lng.ToString();

                GMap.NET.PointLatLng topLeft = new GMap.NET.PointLatLng(
                    (double)bounds.LatitudeMaximum,
                    (double)bounds.LongitudeMinimum);
                GMap.NET.PointLatLng bottomRight = new GMap.NET.PointLatLng(
                    (double)bounds.LatitudeMinimum,
                    (double)bounds.LongitudeMaximum);
                int currZoom = (int) nudZoom.Value;
                // Whole tiles that fit in the panel: an 863 by 450 panel with 256-pixel tiles
                // gives 3 across and 1 down.
                int xTileSpan = panel1.ClientSize.Width/_Core.Projection.TileSize.Width;
                int yTileSpan = panel1.ClientSize.Height/_Core.Projection.TileSize.Height;
                int zoom = 0;
                // The zoom rises from 0 until the track's corners span more tile columns or rows
                // than fit, and the zoom before that one is used. If no zoom up to 22 exceeds the
                // spans, the spinner's current value is kept.
                while (zoom <= 22)
                {
                    GMap.NET.Point topLeftPixel = _Core.Projection.FromLatLngToPixel(topLeft, zoom);
                    GMap.NET.Point topLeftTile = _Core.Projection.FromPixelToTileXY(topLeftPixel);
                    GMap.NET.Point bottomRightPixel = _Core.Projection.FromLatLngToPixel(bottomRight, zoom);
                    GMap.NET.Point bottomRightTile = _Core.Projection.FromPixelToTileXY(bottomRightPixel);
                    if (bottomRightTile.X - topLeftTile.X > xTileSpan || bottomRightTile.Y - topLeftTile.Y > yTileSpan)
                    {
                        currZoom = zoom - 1;
                        break;
                    }
                    zoom++;
                }
                nudZoom.Value = currZoom;

                // The next draw shifts the picture so the track's lower-right corner lies inside
                // the panel.
                _UseOffset = true;

                _Core.BeginUpdate();
                _Core.CurrentPosition = p;
                _Core.Zoom = currZoom;
                _Core.MapType = (GMap.NET.MapType) cmbMapType.SelectedItem;
                _Core.OnMapSizeChanged(panel1.ClientSize.Width - _Core.Projection.TileSize.Width, panel1.ClientSize.Height - _Core.Projection.TileSize.Height);
                _Core.EndUpdate();
            } catch (Exception x) {
                Utils.HandleException(x);
            }
        }

        /// <summary>
        /// Works out from the tile extension how far the picture must move so the track's
        /// lower-right corner falls inside the panel with 5 pixels to spare.
        /// </summary>
        private void DetermineOffset()
        {
            Point lt = new Point();
            Point br = new Point();
            if (_Core.tileDrawingList.GetExtension(ref lt, ref br))
            {
                lt = new Point(lt.X * _Core.Projection.TileSize.Width, lt.Y * _Core.Projection.TileSize.Height);
                int zoom = _Core.Zoom;
                BoundsEx bounds = _ActiveTrackSegment.TrackBounds;
                GMap.NET.PointLatLng topLeft = new GMap.NET.PointLatLng(
                    (double)bounds.LatitudeMaximum,
                    (double)bounds.LongitudeMinimum);
                GMap.NET.PointLatLng bottomRight = new GMap.NET.PointLatLng(
                    (double)bounds.LatitudeMinimum,
                    (double)bounds.LongitudeMaximum);

                GMap.NET.Point scrBottomRight = _Core.Projection.FromLatLngToPixel(bottomRight, zoom);
                
                // With the first tile's left edge at pixel 2560, the corner at 3500 and a panel
                // 863 wide, 940 > 863, so _LeftOffset = 940 − 863 + 5 = 82.
                if (scrBottomRight.X - lt.X > panel1.ClientSize.Width)
                {
                    _LeftOffset = scrBottomRight.X - lt.X - panel1.ClientSize.Width + 5;
                }
                else
                {
                    _LeftOffset = 0;
                }
                if (scrBottomRight.Y - lt.Y > panel1.ClientSize.Height)
                {
                    _TopOffset = scrBottomRight.Y - lt.Y - panel1.ClientSize.Height + 5;
                }
                else
                {
                    _TopOffset = 0;
                }
            }
            else
            {
                // Without an extension, no shift is applied.
                _LeftOffset = 0;
                _TopOffset = 0;
            }
        }
    }
}
