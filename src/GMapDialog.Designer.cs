namespace GPX
{
    partial class GMapDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // Core.Instance outlives the dialog: the handlers attached in the constructor come off.
                _Core.OnTileLoadComplete -= new GMap.NET.TileLoadComplete(_Core_OnTileLoadComplete);
                _Core.OnCurrentPositionChanged -= new GMap.NET.CurrentPositionChanged(_Core_OnCurrentPositionChanged);
                _Core.OnMapDrag -= new GMap.NET.MapDrag(_Core_OnMapDrag);
                _Core.OnMapTypeChanged -= new GMap.NET.MapTypeChanged(_Core_OnMapTypeChanged);
                _Core.OnMapZoomChanged -= new GMap.NET.MapZoomChanged(_Core_OnMapZoomChanged);
                _Core.OnNeedInvalidation -= new GMap.NET.NeedInvalidation(_Core_OnNeedInvalidation);
                _Core.OnTileLoadStart -= new GMap.NET.TileLoadStart(_Core_OnTileLoadStart);
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLongitude = new System.Windows.Forms.TextBox();
            this.txtLatitude = new System.Windows.Forms.TextBox();
            this.btnOK = new Utilities.AquaButtonOK();
            this.label3 = new System.Windows.Forms.Label();
            this.nudZoom = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnTrack = new Utilities.AquaButton();
            this.cmbMapType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "Longitude";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(112, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Latitude";
            // 
            // txtLongitude
            // 
            this.txtLongitude.Location = new System.Drawing.Point(15, 27);
            this.txtLongitude.Name = "txtLongitude";
            this.txtLongitude.Size = new System.Drawing.Size(77, 22);
            this.txtLongitude.TabIndex = 3;
            this.txtLongitude.Text = "11,5535";
            this.txtLongitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLatitude
            // 
            this.txtLatitude.Location = new System.Drawing.Point(108, 27);
            this.txtLatitude.Name = "txtLatitude";
            this.txtLatitude.Size = new System.Drawing.Size(77, 22);
            this.txtLatitude.TabIndex = 4;
            this.txtLatitude.Text = "49,936";
            this.txtLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnOK
            // 
            this.btnOK.AllowAppearanceChanges = true;
            this.btnOK.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnOK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(519, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(104, 40);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&Go!";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(200, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 6;
            this.label3.Text = "Zoom";
            // 
            // nudZoom
            // 
            this.nudZoom.Location = new System.Drawing.Point(203, 27);
            this.nudZoom.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudZoom.Name = "nudZoom";
            this.nudZoom.Size = new System.Drawing.Size(49, 22);
            this.nudZoom.TabIndex = 7;
            this.nudZoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudZoom.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(13, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(863, 450);
            this.panel1.TabIndex = 8;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            // 
            // timer1
            // 
            this.timer1.Interval = 2500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnTrack
            // 
            this.btnTrack.AllowAppearanceChanges = false;
            this.btnTrack.BackColor = System.Drawing.Color.LawnGreen;
            this.btnTrack.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnTrack.Location = new System.Drawing.Point(629, 12);
            this.btnTrack.Name = "btnTrack";
            this.btnTrack.Size = new System.Drawing.Size(105, 38);
            this.btnTrack.TabIndex = 9;
            this.btnTrack.Text = "&Track";
            this.btnTrack.UseVisualStyleBackColor = true;
            this.btnTrack.Click += new System.EventHandler(this.btnTrack_Click);
            // 
            // cmbMapType
            // 
            this.cmbMapType.FormattingEnabled = true;
            this.cmbMapType.Location = new System.Drawing.Point(258, 26);
            this.cmbMapType.Name = "cmbMapType";
            this.cmbMapType.Size = new System.Drawing.Size(255, 22);
            this.cmbMapType.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(265, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 14);
            this.label4.TabIndex = 11;
            this.label4.Text = "Maptype";
            // 
            // GMapDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 518);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbMapType);
            this.Controls.Add(this.btnTrack);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.nudZoom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtLatitude);
            this.Controls.Add(this.txtLongitude);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "GMapDialog";
            this.Text = "GMapDialog";
            this.Load += new System.EventHandler(this.GMapDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLongitude;
        private System.Windows.Forms.TextBox txtLatitude;
        private Utilities.AquaButtonOK btnOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudZoom;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
        private Utilities.AquaButton btnTrack;
        private System.Windows.Forms.ComboBox cmbMapType;
        private System.Windows.Forms.Label label4;
    }
}
