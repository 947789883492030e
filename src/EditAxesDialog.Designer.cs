#region

using Utilities;

#endregion

namespace GPX
{
    partial class EditAxesDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbMapType = new System.Windows.Forms.ComboBox();
            this.chkMap = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbYAxis = new System.Windows.Forms.ComboBox();
            this.cmbXAxis = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nudZoom = new System.Windows.Forms.NumericUpDown();
            this.chkScale = new System.Windows.Forms.CheckBox();
            this.btnCancel = new Utilities.AquaButtonCancel();
            this.btnOK = new Utilities.AquaButtonOK();
            this.nudLastPoint = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudFirstPoint = new System.Windows.Forms.NumericUpDown();
            this.chkSelPoints = new System.Windows.Forms.CheckBox();
            this.dtCache = new System.Windows.Forms.DateTimePicker();
            this.lblCacheDate = new System.Windows.Forms.Label();
            this.chkKeepOnTop = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLastPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbMapType
            // 
            this.cmbMapType.FormattingEnabled = true;
            this.cmbMapType.Location = new System.Drawing.Point(81, 12);
            this.cmbMapType.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbMapType.Name = "cmbMapType";
            this.cmbMapType.Size = new System.Drawing.Size(285, 22);
            this.cmbMapType.TabIndex = 20;
            // 
            // chkMap
            // 
            this.chkMap.AutoSize = true;
            this.chkMap.Location = new System.Drawing.Point(16, 14);
            this.chkMap.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkMap.Name = "chkMap";
            this.chkMap.Size = new System.Drawing.Size(57, 18);
            this.chkMap.TabIndex = 19;
            this.chkMap.Text = "Map:";
            this.chkMap.UseVisualStyleBackColor = true;
            this.chkMap.CheckedChanged += new System.EventHandler(this.chkMap_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 115);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 14);
            this.label3.TabIndex = 18;
            this.label3.Text = "Y:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 82);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 14);
            this.label2.TabIndex = 17;
            this.label2.Text = "X:";
            // 
            // cmbYAxis
            // 
            this.cmbYAxis.FormattingEnabled = true;
            this.cmbYAxis.Location = new System.Drawing.Point(44, 112);
            this.cmbYAxis.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbYAxis.Name = "cmbYAxis";
            this.cmbYAxis.Size = new System.Drawing.Size(322, 22);
            this.cmbYAxis.TabIndex = 16;
            // 
            // cmbXAxis
            // 
            this.cmbXAxis.FormattingEnabled = true;
            this.cmbXAxis.Location = new System.Drawing.Point(44, 79);
            this.cmbXAxis.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbXAxis.Name = "cmbXAxis";
            this.cmbXAxis.Size = new System.Drawing.Size(322, 22);
            this.cmbXAxis.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(219, 159);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 23;
            this.label1.Text = "Zoom";
            // 
            // nudZoom
            // 
            this.nudZoom.DecimalPlaces = 1;
            this.nudZoom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudZoom.Location = new System.Drawing.Point(273, 157);
            this.nudZoom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudZoom.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudZoom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudZoom.Name = "nudZoom";
            this.nudZoom.Size = new System.Drawing.Size(93, 22);
            this.nudZoom.TabIndex = 22;
            this.nudZoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudZoom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkScale
            // 
            this.chkScale.AutoSize = true;
            this.chkScale.Location = new System.Drawing.Point(16, 158);
            this.chkScale.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkScale.Name = "chkScale";
            this.chkScale.Size = new System.Drawing.Size(119, 18);
            this.chkScale.TabIndex = 21;
            this.chkScale.Text = "same x/y scale";
            this.chkScale.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AllowAppearanceChanges = true;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.OrangeRed;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(72, 273);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PulseOnFocus = false;
            this.btnCancel.Size = new System.Drawing.Size(105, 33);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AllowAppearanceChanges = true;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnOK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(218, 273);
            this.btnOK.Name = "btnOK";
            this.btnOK.PulseOnFocus = false;
            this.btnOK.Size = new System.Drawing.Size(105, 33);
            this.btnOK.TabIndex = 25;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // nudLastPoint
            // 
            this.nudLastPoint.Enabled = false;
            this.nudLastPoint.Location = new System.Drawing.Point(300, 193);
            this.nudLastPoint.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudLastPoint.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudLastPoint.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLastPoint.Name = "nudLastPoint";
            this.nudLastPoint.Size = new System.Drawing.Size(66, 22);
            this.nudLastPoint.TabIndex = 29;
            this.nudLastPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLastPoint.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(272, 194);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 14);
            this.label4.TabIndex = 28;
            this.label4.Text = "to";
            // 
            // nudFirstPoint
            // 
            this.nudFirstPoint.Enabled = false;
            this.nudFirstPoint.Location = new System.Drawing.Point(199, 193);
            this.nudFirstPoint.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudFirstPoint.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudFirstPoint.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFirstPoint.Name = "nudFirstPoint";
            this.nudFirstPoint.Size = new System.Drawing.Size(65, 22);
            this.nudFirstPoint.TabIndex = 27;
            this.nudFirstPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudFirstPoint.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkSelPoints
            // 
            this.chkSelPoints.AutoSize = true;
            this.chkSelPoints.Location = new System.Drawing.Point(16, 193);
            this.chkSelPoints.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkSelPoints.Name = "chkSelPoints";
            this.chkSelPoints.Size = new System.Drawing.Size(160, 18);
            this.chkSelPoints.TabIndex = 26;
            this.chkSelPoints.Text = "Selected Points from:";
            this.chkSelPoints.UseVisualStyleBackColor = true;
            this.chkSelPoints.CheckedChanged += new System.EventHandler(this.chkSelPoints_CheckedChanged);
            // 
            // dtCache
            // 
            this.dtCache.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtCache.Location = new System.Drawing.Point(218, 40);
            this.dtCache.Name = "dtCache";
            this.dtCache.Size = new System.Drawing.Size(148, 22);
            this.dtCache.TabIndex = 30;
            this.dtCache.Value = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            // 
            // lblCacheDate
            // 
            this.lblCacheDate.AutoSize = true;
            this.lblCacheDate.Location = new System.Drawing.Point(13, 44);
            this.lblCacheDate.Name = "lblCacheDate";
            this.lblCacheDate.Size = new System.Drawing.Size(140, 14);
            this.lblCacheDate.TabIndex = 31;
            this.lblCacheDate.Text = "Cache not older than";
            // 
            // chkKeepOnTop
            // 
            this.chkKeepOnTop.AutoSize = true;
            this.chkKeepOnTop.Checked = true;
            this.chkKeepOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKeepOnTop.Location = new System.Drawing.Point(16, 228);
            this.chkKeepOnTop.Name = "chkKeepOnTop";
            this.chkKeepOnTop.Size = new System.Drawing.Size(103, 18);
            this.chkKeepOnTop.TabIndex = 32;
            this.chkKeepOnTop.Text = "Keep on top";
            this.chkKeepOnTop.UseVisualStyleBackColor = true;
            // 
            // EditAxesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 315);
            this.Controls.Add(this.chkKeepOnTop);
            this.Controls.Add(this.lblCacheDate);
            this.Controls.Add(this.dtCache);
            this.Controls.Add(this.nudLastPoint);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudFirstPoint);
            this.Controls.Add(this.chkSelPoints);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudZoom);
            this.Controls.Add(this.chkScale);
            this.Controls.Add(this.cmbMapType);
            this.Controls.Add(this.chkMap);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbYAxis);
            this.Controls.Add(this.cmbXAxis);
            this.Name = "EditAxesDialog";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Text = "EditAxesDialog";
            this.Load += new System.EventHandler(this.EditAxesDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLastPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFirstPoint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbMapType;
        private System.Windows.Forms.CheckBox chkMap;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbYAxis;
        private System.Windows.Forms.ComboBox cmbXAxis;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudZoom;
        private System.Windows.Forms.CheckBox chkScale;
        private AquaButtonCancel btnCancel;
        private AquaButtonOK btnOK;
        private System.Windows.Forms.NumericUpDown nudLastPoint;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudFirstPoint;
        private System.Windows.Forms.CheckBox chkSelPoints;
        private System.Windows.Forms.DateTimePicker dtCache;
        private System.Windows.Forms.Label lblCacheDate;
        private System.Windows.Forms.CheckBox chkKeepOnTop;
    }
}
