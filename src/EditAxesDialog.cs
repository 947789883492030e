/*
 * Edits the plot settings: which draw categories go on the X and Y axes, equal scaling, zoom, map
 * display and map type, the range of points shown, and the map cache date. The caller sets the
 * internal properties before showing the dialog. Load copies those values into the controls, and
 * OK copies the controls back into the fields and raises RedrawRequested. When "Keep on top" is
 * checked, OK applies the settings and leaves the dialog open, so the user can redraw repeatedly;
 * otherwise OK closes it with DialogResult.OK.
 */
#region

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using Utilities;

#endregion

namespace GPX
{
    public partial class EditAxesDialog : FormEx
    {
        #region Fields

        /// <summary>
        /// Backing delegate for RedrawRequested. btnOK_Click invokes it with null event args after
        /// all fields have been updated.
        /// </summary>
        private EventHandler RedrawRequestedEventHandler;

        #region Other Properties

        /// <summary>
        /// These fields change only in btnOK_Click, so Cancel leaves them as the caller set them or
        /// as the last OK left them.
        /// </summary>
        private bool _UseEqualScale;
        private float _Zoom;
        private bool _UseMap;
        private DrawCategory _XCategory;
        private DrawCategory _YCategory;

        private bool _ShowMap;
        private MapType _MapType;
        /// <summary>
        /// Load applies this as the Maximum of both point spinners before assigning their values.
        /// The caller must keep both indexes between 1 and this value, or NumericUpDown throws when
        /// its Value is set.
        /// </summary>
        private decimal _LastPointMaximum;
        private bool _ShowAllPointsOfSegment;
        private int _IndexOfFirstPointShown;
        private int _IndexOfLastPointShown;
        private DateTime _CacheDate;
        #endregion

        #endregion
        #region Constructors
        public EditAxesDialog()
        {
            InitializeComponent();
        }
        #endregion

        #region Events

        public event EventHandler RedrawRequested
        { add { RedrawRequestedEventHandler += value; } remove { RedrawRequestedEventHandler -= value; } }
        #endregion

        #region Internationalization

        private System.Resources.ResourceManager ResourceManager
        { get {return GPXAppResourceManager.ResourceManager;}}
        #endregion

        #region Properties

        internal bool UseEqualScale
        { get { return _UseEqualScale; } set { _UseEqualScale = value; } }

        internal float Zoom
        { get { return _Zoom; } set { _Zoom = value; } }

        internal bool UseMap
        { get { return _UseMap; } set { _UseMap = value; } }

        internal DrawCategory XCategory
        { get { return _XCategory; } set { _XCategory = value; } }

        internal DrawCategory YCategory
        { get { return _YCategory; } set { _YCategory = value; } }

        internal bool ShowMap
        { get { return _ShowMap; } set { _ShowMap = value; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal MapType MapType
        { get { return _MapType; } set { _MapType = value; } }

        internal decimal LastPointMaximum
        { get { return _LastPointMaximum; } set { _LastPointMaximum = value; } }

        internal bool ShowAllPointsOfSegment
        { get { return _ShowAllPointsOfSegment; } set { _ShowAllPointsOfSegment = value; } }

        internal int IndexOfFirstPointShown
        { get { return _IndexOfFirstPointShown; } set { _IndexOfFirstPointShown = value; } }

        internal int IndexOfLastPointShown
        { get { return _IndexOfLastPointShown; } set { _IndexOfLastPointShown = value; } }

        internal DateTime CacheDate
        { get { return _CacheDate; } set { _CacheDate = value; } }
        #endregion

        #region Methods

        #region Event Handlers

        private void EditAxesDialog_Load(object sender, EventArgs e)
        {
            // Localizes the controls before the combo boxes are filled, so the localized
            // descriptions added below are not overwritten.
            Utilities.Localizer.LocalizeControl(this, ResourceManager);

            // Clear existing items
            cmbXAxis.Items.Clear();
            cmbYAxis.Items.Clear();

            // The descriptions from the resource file for the enum will be 
            // added to the combobox
            string description;

            // For each value in the DrawCategory Enum.
            foreach (DrawCategory Category in Enum.GetValues(typeof(DrawCategory)))
            {
                // Get the description of the enum value, from the resource file.
                description = EnumDescConverter.GetEnumDescription(ResourceManager, null, Category);

                //Add the description to the combobox.
                cmbXAxis.Items.Add(description);
                // Both axis lists get the same descriptions in enum order, so a category has the
                // same position in each list.
                cmbYAxis.Items.Add(description);
            }

            // Clear existing items
            cmbMapType.Items.Clear();

            // For each value in the MapType Enum.
            foreach (MapType mapType in Enum.GetValues(typeof(MapType)))
            {
                //Add the map type to the combobox.
                cmbMapType.Items.Add(mapType);
            }

            chkScale.Checked = _UseEqualScale;
            // nudZoom accepts only 1 to 10, so Zoom must be set within that range before the
            // dialog loads; the default of 0 would throw here.
            nudZoom.Value = Convert.ToDecimal(_Zoom);
            chkMap.Checked = _UseMap;
            // SelectedItem is matched by string equality against the descriptions added above, so
            // it relies on GetEnumDescription returning the same text for the same value.
            cmbXAxis.SelectedItem = EnumDescConverter.GetEnumDescription(ResourceManager, null, _XCategory);
            cmbYAxis.SelectedItem = EnumDescConverter.GetEnumDescription(ResourceManager, null, _YCategory);
            // This later assignment decides the final state of chkMap. Setting Checked raises
            // chkMap_CheckedChanged, which disables the axis and scale controls when the box is
            // checked.
            chkMap.Checked = _ShowMap;
            cmbMapType.SelectedItem = _MapType;
            nudLastPoint.Maximum = nudFirstPoint.Maximum = _LastPointMaximum;
            nudFirstPoint.Minimum = nudLastPoint.Minimum = 1;
            // The check box holds the inverse of ShowAllPointsOfSegment. Checking it raises
            // chkSelPoints_CheckedChanged, which enables the index spinners.
            chkSelPoints.Checked = !_ShowAllPointsOfSegment;
            nudFirstPoint.Value = _IndexOfFirstPointShown;
            nudLastPoint.Value = _IndexOfLastPointShown;
            dtCache.Value = _CacheDate;

            // The dialog is always made topmost, whatever chkKeepOnTop holds.
            this.TopMost = true;

        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception exception)
            {Utils.HandleException(exception);}
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                _UseEqualScale = chkScale.Checked;
                _Zoom = Convert.ToSingle(nudZoom.Value);
                _UseMap = chkMap.Checked ;

                // Set _XCategory field to the key to the item selected in the combobox.
                string description = cmbXAxis.Text;
                // Reverses the lookup from the displayed text to the enum value, using the same
                // ResourceManager that produced the descriptions.
                _XCategory = (DrawCategory)EnumDescConverter.GetEnumValue(ResourceManager, null,
                    typeof(DrawCategory), description);
                // Set _YCategory field to the key to the item selected in the combobox.
                description = cmbYAxis.Text;
                _YCategory = (DrawCategory)EnumDescConverter.GetEnumValue(ResourceManager, null,
                    typeof(DrawCategory), description);
                _ShowMap = chkMap.Checked;
                // If no map type is selected, unboxing null throws. The catch block then reports
                // the error, and the fields assigned above keep their new values.
                _MapType = (MapType)cmbMapType.SelectedItem;
                _ShowAllPointsOfSegment = !chkSelPoints.Checked;
                _IndexOfLastPointShown = Convert.ToInt32(nudLastPoint.Value);
                _IndexOfFirstPointShown = Convert.ToInt32(nudFirstPoint.Value);
                // Only the date part is kept; the time of day is dropped.
                _CacheDate = dtCache.Value.Date;


                if (RedrawRequestedEventHandler != null)
                { RedrawRequestedEventHandler(this, null); }

                // With Keep on top checked, the settings are applied and the dialog stays open for
                // further changes.
                if (!chkKeepOnTop.Checked)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception exception)
            { Utils.HandleException(exception); }
        }
        private void chkMap_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // In map mode the axis choice and equal scaling do not apply, so those controls
                // are disabled; zoom and map type stay enabled.
                chkScale.Enabled = cmbXAxis.Enabled = cmbYAxis.Enabled = !chkMap.Checked;
            }
            catch (Exception exception)
            {Utils.HandleException(exception);}
        }
        private void chkSelPoints_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The point range is editable only while selected points are chosen.
                nudLastPoint.Enabled = nudFirstPoint.Enabled = chkSelPoints.Checked;

            }
            catch (Exception exception)
            { Utils.HandleException(exception); }
        }
        #endregion

        #endregion




    }
}
