/*
 * Edits how a map shows waypoints, the track line, points of interest and photos: whether each is
 * drawn, its style, its colors, the track thickness and the photo size. The caller sets the
 * internal properties before showing the dialog. Load copies them into the controls and fills the
 * combo boxes with localized enum descriptions. The color buttons write straight into the color
 * fields, so a color picked before Cancel stays stored. OK reads the controls back into the fields
 * and raises RedrawRequested. It then closes with DialogResult.OK unless Keep on Top is checked,
 * in which case the dialog stays open and can apply settings again.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace GPX
{
  /// <summary>
  /// Summary description for EditViewDialog.
  /// </summary>
  public class EditViewDialog : Utilities.FormEx
  {
    /// <summary>
    /// Shared application resource manager, used for localizing the controls, for the enum
    /// descriptions in both directions and for the tooltip texts.
    /// </summary>
    private ResourceManager ResourceManager
    {
	    get { return GPX.GPXAppResourceManager.ResourceManager;	}
    }
  
    #region Member Variables 

    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.CheckBox chkPhotos;

    private System.Windows.Forms.CheckBox chkTrackline;

    private System.Windows.Forms.Button btnTrackColorHighlight;

    private System.Windows.Forms.ComboBox cmbPhotoStyle;

    private System.Windows.Forms.Button btnTrackColorStandard;

    private System.Windows.Forms.NumericUpDown nudTrackThickness;

    private System.Windows.Forms.Button btnWaypointColorHighlight;

    private System.Windows.Forms.Button btnWaypointColorStandard;

    private System.Windows.Forms.ComboBox cmbWaypointStyle;

    private System.Windows.Forms.CheckBox chkWaypoints;

    private System.Windows.Forms.GroupBox grpTrackPoints;

    private System.Windows.Forms.Label lblStandardColorP;

    private System.Windows.Forms.Label lblHighlightColorP;

    private System.Windows.Forms.GroupBox grpTrackLine;

    private System.Windows.Forms.Label lblHighlightColorL;

    private System.Windows.Forms.Label lblStandardColorL;

    private System.Windows.Forms.Label lblThickness;

    private System.Windows.Forms.GroupBox grpPOI;

    private System.Windows.Forms.Label lblColor;

    private System.Windows.Forms.CheckBox chkPOI;

    private System.Windows.Forms.ComboBox cmbPOIStyle;

    private System.Windows.Forms.Button btnPoIColor;

    private System.Windows.Forms.GroupBox grpPhotos;

    private Utilities.AquaButtonOK btnOK;

    private Utilities.AquaButtonCancel btnCancel;

    private System.Windows.Forms.ToolTip toolTip1;

    private System.Windows.Forms.CheckBox chkKeepOnTop;

    /// <summary>
    /// Default colors, kept until the caller or a color button replaces them.
    /// </summary>
    private Color _WayPointsColor = Color.BlanchedAlmond;

    private Color _WayPointsHighlight = Color.Gold;

    private Color _PoIColor = Color.DarkGreen;

    private Color _TrackColor = Color.Red;

    private Color _TrackColorHighlight = Color.Goldenrod;

    /// <summary>
    /// Backing delegate for RedrawRequested; btnOK_Click invokes it with this dialog as sender and
    /// null EventArgs.
    /// </summary>
    event System.EventHandler redrawRequested;

    /// <summary>
    /// Explicit accessors that lock on the dialog instance while combining or removing handlers on
    /// the backing delegate.
    /// </summary>
    public event System.EventHandler RedrawRequested 
    {
	    add {
		    lock(this) {
			    this.redrawRequested = (EventHandler) Delegate.Combine(this.redrawRequested, value);
		    }
	    }
	    remove {
		    lock(this) {
			    this.redrawRequested = (EventHandler) Delegate.Remove(this.redrawRequested, value);
		    }
	    }
    }

    /// <summary>
    /// Draw flags and styles, copied into the checkboxes and combos on Load and read back only when
    /// OK is clicked.
    /// </summary>
    private bool _DrawWaypoints;

    private bool _DrawTrackLine;

    private bool _DrawPhotos;

    private bool _DrawPointsOfInterest;

    private WaypointsStyle _StyleForWaypoints;

    private WaypointsStyle _StyleForPoI;

    private float _TrackThickness;

    private PhotoSize _PhotoSize;

#endregion
		
    #region --- P U B L I C ---

    /// <summary>
    /// Builds the controls only; settings must be assigned after construction and before the form
    /// loads, because Load reads them once.
    /// </summary>
    public EditViewDialog()
    {
	  //
	  // Required for Windows Form Designer support
	  //
	  InitializeComponent();
    }


    #endregion

    #region --- P R I V A T E ---

    #region - P R I V A T E . V A R I A B L E S ---
    /*  Propertie zugriff auf Member-Variablen */
    internal bool DrawWaypoints  
    {
	    get { return _DrawWaypoints; }
	    set { _DrawWaypoints = value; }
    }

    internal bool DrawTrackLine 
    {
	    get { return _DrawTrackLine; }
	    set { _DrawTrackLine = value; }
    }

    internal bool DrawPhotos 
    {
	    get { return _DrawPhotos; }
	    set { _DrawPhotos = value; }
    }

    internal bool DrawPointsOfInterest 
    {
	    get { return _DrawPointsOfInterest; }
	    set { _DrawPointsOfInterest = value; }
    }

    internal WaypointsStyle StyleForWaypoints 
    {
	    get { return _StyleForWaypoints; }
	    set { _StyleForWaypoints = value; }
    }

    internal WaypointsStyle StyleForPoI 
    {
	    get { return _StyleForPoI; }
	    set { _StyleForPoI = value; }
    }

    internal float TrackThickness 
    {
	    get { return _TrackThickness; }
	    set { _TrackThickness = value; }
    }

    /// <summary>
    /// Hidden from designer serialization, so the designer writes no code for this property.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    internal PhotoSize PhotoSize 
    {
	    get { return _PhotoSize; }
	    set { _PhotoSize = value; }
    }

    /// <summary>
    /// The five color properties are read and written only through these accessors or the color
    /// buttons; Load does not show them in any control.
    /// </summary>
    internal Color WayPointsColor 
    {
	    get { return _WayPointsColor; }
	    set { _WayPointsColor = value; }
    }

    internal Color WayPointsHighlight 
    {
	    get { return _WayPointsHighlight; }
	    set { _WayPointsHighlight = value; }
    }

    internal Color PoIColor 
    {
	    get { return _PoIColor; }
	    set { _PoIColor = value; }
    }

    internal Color TrackColor 
    {
	    get { return _TrackColor; }
	    set { _TrackColor = value; }
    }

    internal Color TrackColorHighlight 
    {
	    get { return _TrackColorHighlight; }
	    set { _TrackColorHighlight = value; }
    }
    #endregion

    // cancel (schliessen dialog) OHNE änderungen zurückgeben.
    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      try 
      {
	      // The designer also gives btnCancel DialogResult.Cancel and makes it the CancelButton,
	      // so Escape ends up here as well.
	      this.DialogResult = DialogResult.Cancel;
	      this.Close();

      }
      catch (System.Exception ex)
      {
		    Utilities.Utils.HandleException(ex);
      }
    }

	  // OK (schliessen dialog) mit änderungen zurückgeben
    private void btnOK_Click(object sender, System.EventArgs e)
    {
      try 
      {
        // Settings change only here, so closing through Cancel leaves the flags, styles, thickness
        // and photo size as they were before the dialog opened.
        _DrawWaypoints = this.chkWaypoints.Checked;
        _DrawTrackLine = this.chkTrackline.Checked;
        _DrawPhotos  = this.chkPhotos.Checked;
        _DrawPointsOfInterest = this.chkPOI.Checked;
        string s = this.cmbWaypointStyle.Text;
        // Maps the combo text back to an enum value, using the same resource manager that produced
        // the descriptions in Load, so text and description must match exactly.
        this._StyleForWaypoints = (WaypointsStyle)Utilities.EnumDescConverter.GetEnumValue(ResourceManager,null, typeof(WaypointsStyle), s);
        string sPoI = this.cmbPOIStyle.Text;
        this._StyleForPoI = (WaypointsStyle)Utilities.EnumDescConverter.GetEnumValue(ResourceManager,null, typeof(WaypointsStyle), sPoI);
        // The spinner limits the value to 1.0 through 10.0 in steps of 0.1, so for example 2.5m
        // becomes 2.5f.
        this._TrackThickness = System.Convert.ToSingle(this.nudTrackThickness.Value);
        this._PhotoSize = (PhotoSize)Utilities.EnumDescConverter.GetEnumValue(ResourceManager,null, typeof(PhotoSize), this.cmbPhotoStyle.Text);

        // Fire Event
        if(redrawRequested != null) redrawRequested(this, null);

	      // The event has already fired, so listeners see the new settings whether the dialog
	      // closes or stays open as a floating panel.
	      if (!this.chkKeepOnTop.Checked) 
        {
	        this.DialogResult = DialogResult.OK;
	        this.Close();
	      }
	      
	    }
		  catch (System.Exception ex)
		  {
			  // A failure leaves the dialog open, with any fields assigned before the exception
			  // already changed.
			  Utilities.Utils.HandleException(ex);
	    }
    }




    //Load event handler.
    private void EditViewDialog_Load(object sender, System.EventArgs e)
    {
      // localize diesen dlg
      Utilities.Localizer.LocalizeControl(this, ResourceManager);
      // feld für auswahl Standardfarbe/Artwork
      cmbWaypointStyle.Items.Clear();
      // Both style combos are filled from the same loop, so they hold identical items in the same
      // order.
      cmbPOIStyle.Items.Clear();
      // enum in deren localisierter beschreibung ausgeben
      string desc;
      // Enum.GetValues returns the values sorted by their underlying numbers, which sets the order
      // of the dropdown entries.
      foreach (WaypointsStyle ws in System.Enum.GetValues(typeof(WaypointsStyle))) 
      {
        desc = Utilities.EnumDescConverter.GetEnumDescription(ResourceManager,null, ws);
        cmbWaypointStyle.Items.Add(desc);
        cmbPOIStyle.Items.Add(desc);
      }
      // dropdown für fotogrösse
      cmbPhotoStyle.Items.Clear();
      string desc1;
      foreach (PhotoSize ps in System.Enum.GetValues(typeof(PhotoSize))) 
      {
        desc1 = Utilities.EnumDescConverter.GetEnumDescription(ResourceManager,null, ps);
        cmbPhotoStyle.Items.Add(desc1);
      }
      // aus den member einstellungen aktualisieren drawQuality
      chkWaypoints.Checked = this._DrawWaypoints;
      // The checkboxes start checked in the designer, so only a change to false raises
      // CheckedChanged here and disables the dependent controls; leaving a checkbox true keeps its
      // controls enabled.
      chkTrackline.Checked = this._DrawTrackLine;
      chkPhotos.Checked = this._DrawPhotos;
      chkPOI.Checked = this._DrawPointsOfInterest;
      // The selection is set by description string, which must equal one of the items added above.
      this.cmbWaypointStyle.SelectedItem = Utilities.EnumDescConverter.GetEnumDescription(ResourceManager,null, this._StyleForWaypoints);
      this.cmbPOIStyle.SelectedItem = Utilities.EnumDescConverter.GetEnumDescription(ResourceManager,null, this._StyleForPoI);
      // NumericUpDown.Value throws for values outside 1 to 10, so TrackThickness has to be set in
      // that range before the dialog is shown.
      this.nudTrackThickness.Value = System.Convert.ToDecimal(this._TrackThickness);
      this.cmbPhotoStyle.SelectedItem = Utilities.EnumDescConverter.GetEnumDescription(ResourceManager,null, this._PhotoSize);

      //set up the ToolTips
      this.toolTip1.SetToolTip(this.btnTrackColorStandard , ResourceManager.GetString("GPX_MapForm_MapForm_Load0"));
      // Tooltips are set only for the four track and waypoint color buttons, not for the PoI color
      // button.
      this.toolTip1.SetToolTip(this.btnTrackColorHighlight, ResourceManager.GetString("GPX_MapForm_MapForm_Load1"));
      this.toolTip1.SetToolTip(this.btnWaypointColorStandard , ResourceManager.GetString("GPX_MapForm_MapForm_Load2"));
      this.toolTip1.SetToolTip(this.btnWaypointColorHighlight, ResourceManager.GetString("GPX_MapForm_MapForm_Load3"));
      
      // over-- TopMost zu sehen, wenn gmap-elemente über diesem lupfen
      this.TopMost = true;
    }


    /// <summary>
    /// Enables the waypoint style combo and both waypoint color buttons only while waypoints are
    /// shown.
    /// </summary>
    private void chkWaypoints_CheckedChanged(object sender, System.EventArgs e)
    {
      // aktiviere controls für wegpunkte
	    this.cmbWaypointStyle.Enabled = this.btnWaypointColorHighlight.Enabled = this.btnWaypointColorStandard.Enabled = this.chkWaypoints.Checked;
    }

    private void chkTrackline_CheckedChanged(object sender, System.EventArgs e)
    {
      // Thickness and both track colors can be edited only while the track line is shown.
      this.nudTrackThickness.Enabled = this.btnTrackColorStandard.Enabled =
        this.btnTrackColorHighlight.Enabled = chkTrackline.Checked;
    }

    private void chkPOI_CheckedChanged(object sender, System.EventArgs e)
    {
	    // Style and color of points of interest follow the checkbox.
	    this.cmbPOIStyle.Enabled = this.btnPoIColor.Enabled = this.chkPOI.Checked;
    }

    private void chkPhotos_CheckedChanged(object sender, System.EventArgs e)
    {
	    // The photo size combo follows the photo checkbox.
	    this.cmbPhotoStyle.Enabled = this.chkPhotos.Checked;
    }

    /// <summary>
    /// Opens a fully expanded ColorDialog seeded with the current color and stores the choice only
    /// if the user confirms with OK; the field changes immediately, not on the dialog's own OK.
    /// </summary>
    private void btnWaypointColorStandard_Click(object sender, System.EventArgs e)
    {
      try
      {
        // allgemeine Farbe für Waypoints mit Farb-Dlg wählen	
        Color c = this._WayPointsColor;
        System.Windows.Forms.ColorDialog colorDialog1 = new System.Windows.Forms.ColorDialog();
        colorDialog1.Color = c;
        colorDialog1.FullOpen = true;
        if(colorDialog1.ShowDialog() == DialogResult.OK) 
        {
          this._WayPointsColor = colorDialog1.Color;
        }
        colorDialog1.Dispose();
      }
      catch (System.Exception ex)
      {
        Utilities.Utils.HandleException(ex);
      }
    }
	

    private void btnWaypointColorHighlight_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Same picker pattern as the normal waypoint color, writing the waypoint highlight color.
        Color c = this._WayPointsHighlight;
        System.Windows.Forms.ColorDialog colorDialog1 = new System.Windows.Forms.ColorDialog();
        colorDialog1.Color = c;
        colorDialog1.FullOpen = true;
        if (colorDialog1.ShowDialog() == DialogResult.OK) 
        {
          this._WayPointsHighlight = colorDialog1.Color;
        }
        colorDialog1.Dispose();
      }
      catch (System.Exception ex)
      {
        Utilities.Utils.HandleException(ex);
      }
    }

    private void btnTrackColorStandard_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Same picker pattern, writing the standard track line color.
        Color c = this._TrackColor;
        System.Windows.Forms.ColorDialog colorDialog1 = new System.Windows.Forms.ColorDialog();
        colorDialog1.Color = c;
        colorDialog1.FullOpen = true;
        if (colorDialog1.ShowDialog() == DialogResult.OK) 
        {
          this._TrackColor = colorDialog1.Color;
        }
        colorDialog1.Dispose();
      }
      catch (System.Exception ex)
      {
        Utilities.Utils.HandleException(ex);
      }
    }

    private void btnTrackColorHighlight_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Same picker pattern, writing the track line highlight color.
        Color c = this._TrackColorHighlight;
        System.Windows.Forms.ColorDialog colorDialog1 = new System.Windows.Forms.ColorDialog();
        colorDialog1.Color = c;
        colorDialog1.FullOpen = true;
        if (colorDialog1.ShowDialog() == DialogResult.OK) 
        {
          this._TrackColorHighlight = colorDialog1.Color;
        }
        colorDialog1.Dispose();
      }
      catch (System.Exception ex)
      {
        Utilities.Utils.HandleException(ex);
      }
    }


    private void btnPoIColor_Click(object sender, System.EventArgs e)
    {
      try
      {
        // Same picker pattern, writing the single color used for points of interest.
        Color c = this._PoIColor;
        System.Windows.Forms.ColorDialog colorDialog1 = new System.Windows.Forms.ColorDialog();
        colorDialog1.Color = c;
        colorDialog1.FullOpen = true;
        if (colorDialog1.ShowDialog() == DialogResult.OK) 
        {
          this._PoIColor = colorDialog1.Color;
        }
        colorDialog1.Dispose();
      }
      catch (System.Exception ex)
      {
        Utilities.Utils.HandleException(ex);
      }
    }

    #region - I N I T I A L I Z E  C O M P O N E N T -

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The components container owns toolTip1, so disposing it releases the tooltip as well.
      if( disposing && components != null ) components.Dispose();
      base.Dispose( disposing );
    }

    /// <summary>
    /// Builds the layout in four group boxes. All four draw checkboxes start checked. The thickness
    /// spinner has one decimal place, a minimum of 1, a maximum of 10 and an increment of
    /// decimal(1,0,0,65536), which is 1 with scale 1, so 0.1. OK is the AcceptButton and Cancel the
    /// CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.chkPhotos = new System.Windows.Forms.CheckBox();
      this.chkTrackline = new System.Windows.Forms.CheckBox();
      this.btnTrackColorHighlight = new System.Windows.Forms.Button();
      this.cmbPhotoStyle = new System.Windows.Forms.ComboBox();
      this.btnTrackColorStandard = new System.Windows.Forms.Button();
      this.nudTrackThickness = new System.Windows.Forms.NumericUpDown();
      this.btnWaypointColorHighlight = new System.Windows.Forms.Button();
      this.btnWaypointColorStandard = new System.Windows.Forms.Button();
      this.cmbWaypointStyle = new System.Windows.Forms.ComboBox();
      this.chkWaypoints = new System.Windows.Forms.CheckBox();
      this.grpTrackPoints = new System.Windows.Forms.GroupBox();
      this.lblHighlightColorP = new System.Windows.Forms.Label();
      this.lblStandardColorP = new System.Windows.Forms.Label();
      this.grpTrackLine = new System.Windows.Forms.GroupBox();
      this.lblHighlightColorL = new System.Windows.Forms.Label();
      this.lblStandardColorL = new System.Windows.Forms.Label();
      this.lblThickness = new System.Windows.Forms.Label();
      this.grpPOI = new System.Windows.Forms.GroupBox();
      this.lblColor = new System.Windows.Forms.Label();
      this.chkPOI = new System.Windows.Forms.CheckBox();
      this.cmbPOIStyle = new System.Windows.Forms.ComboBox();
      this.btnPoIColor = new System.Windows.Forms.Button();
      this.grpPhotos = new System.Windows.Forms.GroupBox();
      this.btnOK = new Utilities.AquaButtonOK();
      this.btnCancel = new Utilities.AquaButtonCancel();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.chkKeepOnTop = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.nudTrackThickness)).BeginInit();
      this.grpTrackPoints.SuspendLayout();
      this.grpTrackLine.SuspendLayout();
      this.grpPOI.SuspendLayout();
      this.grpPhotos.SuspendLayout();
      this.SuspendLayout();
      // 
      // chkPhotos
      // 
      this.chkPhotos.AutoSize = true;
      this.chkPhotos.Checked = true;
      this.chkPhotos.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkPhotos.Location = new System.Drawing.Point(7, 27);
      this.chkPhotos.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.chkPhotos.Name = "chkPhotos";
      this.chkPhotos.Size = new System.Drawing.Size(133, 18);
      this.chkPhotos.TabIndex = 32;
      this.chkPhotos.Text = "Show Photos as:";
      this.chkPhotos.UseVisualStyleBackColor = true;
      this.chkPhotos.CheckedChanged += new System.EventHandler(this.chkPhotos_CheckedChanged);
      // 
      // chkTrackline
      // 
      this.chkTrackline.AutoSize = true;
      this.chkTrackline.Checked = true;
      this.chkTrackline.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkTrackline.Location = new System.Drawing.Point(7, 30);
      this.chkTrackline.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.chkTrackline.Name = "chkTrackline";
      this.chkTrackline.Size = new System.Drawing.Size(124, 18);
      this.chkTrackline.TabIndex = 31;
      this.chkTrackline.Text = "Show Track line";
      this.chkTrackline.UseVisualStyleBackColor = true;
      this.chkTrackline.CheckedChanged += new System.EventHandler(this.chkTrackline_CheckedChanged);
      // 
      // btnTrackColorHighlight
      // 
      this.btnTrackColorHighlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnTrackColorHighlight.Image = global::GPX.Properties.Resources.Colors;
      this.btnTrackColorHighlight.Location = new System.Drawing.Point(473, 61);
      this.btnTrackColorHighlight.Name = "btnTrackColorHighlight";
      this.btnTrackColorHighlight.Size = new System.Drawing.Size(26, 23);
      this.btnTrackColorHighlight.TabIndex = 30;
      this.btnTrackColorHighlight.UseVisualStyleBackColor = true;
      this.btnTrackColorHighlight.Click += new System.EventHandler(this.btnTrackColorHighlight_Click);
      // 
      // cmbPhotoStyle
      // 
      this.cmbPhotoStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbPhotoStyle.FormattingEnabled = true;
      this.cmbPhotoStyle.Location = new System.Drawing.Point(259, 25);
      this.cmbPhotoStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.cmbPhotoStyle.Name = "cmbPhotoStyle";
      this.cmbPhotoStyle.Size = new System.Drawing.Size(240, 22);
      this.cmbPhotoStyle.TabIndex = 33;
      // 
      // btnTrackColorStandard
      // 
      this.btnTrackColorStandard.Image = global::GPX.Properties.Resources.Colors;
      this.btnTrackColorStandard.Location = new System.Drawing.Point(132, 61);
      this.btnTrackColorStandard.Name = "btnTrackColorStandard";
      this.btnTrackColorStandard.Size = new System.Drawing.Size(26, 23);
      this.btnTrackColorStandard.TabIndex = 29;
      this.btnTrackColorStandard.UseVisualStyleBackColor = true;
      this.btnTrackColorStandard.Click += new System.EventHandler(this.btnTrackColorStandard_Click);
      // 
      // nudTrackThickness
      // 
      this.nudTrackThickness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.nudTrackThickness.DecimalPlaces = 1;
      this.nudTrackThickness.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.nudTrackThickness.Location = new System.Drawing.Point(424, 29);
      this.nudTrackThickness.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.nudTrackThickness.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudTrackThickness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudTrackThickness.Name = "nudTrackThickness";
      this.nudTrackThickness.Size = new System.Drawing.Size(75, 22);
      this.nudTrackThickness.TabIndex = 28;
      this.nudTrackThickness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nudTrackThickness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // btnWaypointColorHighlight
      // 
      this.btnWaypointColorHighlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnWaypointColorHighlight.Image = global::GPX.Properties.Resources.Colors;
      this.btnWaypointColorHighlight.Location = new System.Drawing.Point(473, 53);
      this.btnWaypointColorHighlight.Name = "btnWaypointColorHighlight";
      this.btnWaypointColorHighlight.Size = new System.Drawing.Size(26, 23);
      this.btnWaypointColorHighlight.TabIndex = 27;
      this.btnWaypointColorHighlight.UseVisualStyleBackColor = true;
      this.btnWaypointColorHighlight.Click += new System.EventHandler(this.btnWaypointColorHighlight_Click);
      // 
      // btnWaypointColorStandard
      // 
      this.btnWaypointColorStandard.Image = global::GPX.Properties.Resources.Colors;
      this.btnWaypointColorStandard.Location = new System.Drawing.Point(132, 53);
      this.btnWaypointColorStandard.Name = "btnWaypointColorStandard";
      this.btnWaypointColorStandard.Size = new System.Drawing.Size(26, 23);
      this.btnWaypointColorStandard.TabIndex = 26;
      this.btnWaypointColorStandard.UseVisualStyleBackColor = true;
      this.btnWaypointColorStandard.Click += new System.EventHandler(this.btnWaypointColorStandard_Click);
      // 
      // cmbWaypointStyle
      // 
      this.cmbWaypointStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbWaypointStyle.FormattingEnabled = true;
      this.cmbWaypointStyle.Location = new System.Drawing.Point(259, 21);
      this.cmbWaypointStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.cmbWaypointStyle.Name = "cmbWaypointStyle";
      this.cmbWaypointStyle.Size = new System.Drawing.Size(240, 22);
      this.cmbWaypointStyle.TabIndex = 25;
      // 
      // chkWaypoints
      // 
      this.chkWaypoints.AutoSize = true;
      this.chkWaypoints.Checked = true;
      this.chkWaypoints.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkWaypoints.Location = new System.Drawing.Point(7, 23);
      this.chkWaypoints.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.chkWaypoints.Name = "chkWaypoints";
      this.chkWaypoints.Size = new System.Drawing.Size(151, 18);
      this.chkWaypoints.TabIndex = 24;
      this.chkWaypoints.Text = "Show Waypoints as";
      this.chkWaypoints.UseVisualStyleBackColor = true;
      this.chkWaypoints.CheckedChanged += new System.EventHandler(this.chkWaypoints_CheckedChanged);
      // 
      // grpTrackPoints
      // 
      this.grpTrackPoints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpTrackPoints.Controls.Add(this.lblHighlightColorP);
      this.grpTrackPoints.Controls.Add(this.lblStandardColorP);
      this.grpTrackPoints.Controls.Add(this.chkWaypoints);
      this.grpTrackPoints.Controls.Add(this.cmbWaypointStyle);
      this.grpTrackPoints.Controls.Add(this.btnWaypointColorStandard);
      this.grpTrackPoints.Controls.Add(this.btnWaypointColorHighlight);
      this.grpTrackPoints.Location = new System.Drawing.Point(13, 13);
      this.grpTrackPoints.Name = "grpTrackPoints";
      this.grpTrackPoints.Size = new System.Drawing.Size(508, 93);
      this.grpTrackPoints.TabIndex = 34;
      this.grpTrackPoints.TabStop = false;
      this.grpTrackPoints.Text = "Track Points";
      // 
      // lblHighlightColorP
      // 
      this.lblHighlightColorP.AutoSize = true;
      this.lblHighlightColorP.Location = new System.Drawing.Point(256, 57);
      this.lblHighlightColorP.Name = "lblHighlightColorP";
      this.lblHighlightColorP.Size = new System.Drawing.Size(99, 14);
      this.lblHighlightColorP.TabIndex = 27;
      this.lblHighlightColorP.Text = "Highlight Color";
      // 
      // lblStandardColorP
      // 
      this.lblStandardColorP.AutoSize = true;
      this.lblStandardColorP.Location = new System.Drawing.Point(7, 57);
      this.lblStandardColorP.Name = "lblStandardColorP";
      this.lblStandardColorP.Size = new System.Drawing.Size(88, 14);
      this.lblStandardColorP.TabIndex = 26;
      this.lblStandardColorP.Text = "Normal Color";
      // 
      // grpTrackLine
      // 
      this.grpTrackLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpTrackLine.Controls.Add(this.lblHighlightColorL);
      this.grpTrackLine.Controls.Add(this.lblStandardColorL);
      this.grpTrackLine.Controls.Add(this.lblThickness);
      this.grpTrackLine.Controls.Add(this.btnTrackColorHighlight);
      this.grpTrackLine.Controls.Add(this.btnTrackColorStandard);
      this.grpTrackLine.Controls.Add(this.chkTrackline);
      this.grpTrackLine.Controls.Add(this.nudTrackThickness);
      this.grpTrackLine.Location = new System.Drawing.Point(13, 113);
      this.grpTrackLine.Name = "grpTrackLine";
      this.grpTrackLine.Size = new System.Drawing.Size(508, 100);
      this.grpTrackLine.TabIndex = 35;
      this.grpTrackLine.TabStop = false;
      this.grpTrackLine.Text = "Track Line";
      // 
      // lblHighlightColorL
      // 
      this.lblHighlightColorL.AutoSize = true;
      this.lblHighlightColorL.Location = new System.Drawing.Point(256, 65);
      this.lblHighlightColorL.Name = "lblHighlightColorL";
      this.lblHighlightColorL.Size = new System.Drawing.Size(99, 14);
      this.lblHighlightColorL.TabIndex = 34;
      this.lblHighlightColorL.Text = "Highlight Color";
      // 
      // lblStandardColorL
      // 
      this.lblStandardColorL.AutoSize = true;
      this.lblStandardColorL.Location = new System.Drawing.Point(7, 65);
      this.lblStandardColorL.Name = "lblStandardColorL";
      this.lblStandardColorL.Size = new System.Drawing.Size(88, 14);
      this.lblStandardColorL.TabIndex = 33;
      this.lblStandardColorL.Text = "Normal Color";
      // 
      // lblThickness
      // 
      this.lblThickness.AutoSize = true;
      this.lblThickness.Location = new System.Drawing.Point(256, 31);
      this.lblThickness.Name = "lblThickness";
      this.lblThickness.Size = new System.Drawing.Size(68, 14);
      this.lblThickness.TabIndex = 32;
      this.lblThickness.Text = "Thickness";
      // 
      // grpPOI
      // 
      this.grpPOI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpPOI.Controls.Add(this.lblColor);
      this.grpPOI.Controls.Add(this.chkPOI);
      this.grpPOI.Controls.Add(this.cmbPOIStyle);
      this.grpPOI.Controls.Add(this.btnPoIColor);
      this.grpPOI.Location = new System.Drawing.Point(12, 220);
      this.grpPOI.Name = "grpPOI";
      this.grpPOI.Size = new System.Drawing.Size(508, 93);
      this.grpPOI.TabIndex = 36;
      this.grpPOI.TabStop = false;
      this.grpPOI.Text = "Points of Interest";
      // 
      // lblColor
      // 
      this.lblColor.AutoSize = true;
      this.lblColor.Location = new System.Drawing.Point(7, 57);
      this.lblColor.Name = "lblColor";
      this.lblColor.Size = new System.Drawing.Size(40, 14);
      this.lblColor.TabIndex = 26;
      this.lblColor.Text = "Color";
      // 
      // chkPOI
      // 
      this.chkPOI.AutoSize = true;
      this.chkPOI.Checked = true;
      this.chkPOI.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkPOI.Location = new System.Drawing.Point(7, 23);
      this.chkPOI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.chkPOI.Name = "chkPOI";
      this.chkPOI.Size = new System.Drawing.Size(175, 18);
      this.chkPOI.TabIndex = 24;
      this.chkPOI.Text = "Show Points of Interest";
      this.chkPOI.UseVisualStyleBackColor = true;
      this.chkPOI.CheckedChanged += new System.EventHandler(this.chkPOI_CheckedChanged);
      // 
      // cmbPOIStyle
      // 
      this.cmbPOIStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.cmbPOIStyle.FormattingEnabled = true;
      this.cmbPOIStyle.Location = new System.Drawing.Point(259, 21);
      this.cmbPOIStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.cmbPOIStyle.Name = "cmbPOIStyle";
      this.cmbPOIStyle.Size = new System.Drawing.Size(240, 22);
      this.cmbPOIStyle.TabIndex = 25;
      // 
      // btnPoIColor
      // 
      this.btnPoIColor.Image = global::GPX.Properties.Resources.Colors;
      this.btnPoIColor.Location = new System.Drawing.Point(132, 53);
      this.btnPoIColor.Name = "btnPoIColor";
      this.btnPoIColor.Size = new System.Drawing.Size(26, 23);
      this.btnPoIColor.TabIndex = 26;
      this.btnPoIColor.UseVisualStyleBackColor = true;
      this.btnPoIColor.Click += new System.EventHandler(this.btnPoIColor_Click);
      // 
      // grpPhotos
      // 
      this.grpPhotos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpPhotos.Controls.Add(this.chkPhotos);
      this.grpPhotos.Controls.Add(this.cmbPhotoStyle);
      this.grpPhotos.Location = new System.Drawing.Point(12, 320);
      this.grpPhotos.Name = "grpPhotos";
      this.grpPhotos.Size = new System.Drawing.Size(509, 59);
      this.grpPhotos.TabIndex = 37;
      this.grpPhotos.TabStop = false;
      this.grpPhotos.Text = "Photographs";
      // 
      // btnOK
      // 
      this.btnOK.AllowAppearanceChanges = false;
      this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnOK.BackColor = System.Drawing.Color.DodgerBlue;
      this.btnOK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.btnOK.Location = new System.Drawing.Point(304, 432);
      this.btnOK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.btnOK.Name = "btnOK";
      this.btnOK.PulseOnFocus = false;
      this.btnOK.Size = new System.Drawing.Size(100, 31);
      this.btnOK.TabIndex = 39;
      this.btnOK.Text = "&OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.AllowAppearanceChanges = false;
      this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnCancel.BackColor = System.Drawing.Color.OrangeRed;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.btnCancel.Location = new System.Drawing.Point(126, 432);
      this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.PulseOnFocus = false;
      this.btnCancel.Size = new System.Drawing.Size(100, 31);
      this.btnCancel.TabIndex = 38;
      this.btnCancel.Text = "&Abbrechen";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // chkKeepOnTop
      // 
      this.chkKeepOnTop.AutoSize = true;
      this.chkKeepOnTop.Location = new System.Drawing.Point(19, 390);
      this.chkKeepOnTop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.chkKeepOnTop.Name = "chkKeepOnTop";
      this.chkKeepOnTop.Size = new System.Drawing.Size(105, 18);
      this.chkKeepOnTop.TabIndex = 34;
      this.chkKeepOnTop.Text = "Keep on Top";
      this.chkKeepOnTop.UseVisualStyleBackColor = true;
      // 
      // EditViewDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(533, 475);
      this.Controls.Add(this.chkKeepOnTop);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.grpPhotos);
      this.Controls.Add(this.grpPOI);
      this.Controls.Add(this.grpTrackLine);
      this.Controls.Add(this.grpTrackPoints);
      this.Name = "EditViewDialog";
      this.Text = "EditViewDialog";
      this.Load += new System.EventHandler(this.EditViewDialog_Load);
      ((System.ComponentModel.ISupportInitialize)(this.nudTrackThickness)).EndInit();
      this.grpTrackPoints.ResumeLayout(false);
      this.grpTrackPoints.PerformLayout();
      this.grpTrackLine.ResumeLayout(false);
      this.grpTrackLine.PerformLayout();
      this.grpPOI.ResumeLayout(false);
      this.grpPOI.PerformLayout();
      this.grpPhotos.ResumeLayout(false);
      this.grpPhotos.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    #endregion


  }  // EditViewDialog
}  // namespace GPX
