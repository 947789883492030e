namespace GPX
{
    partial class ElevationAdjustmentForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.nudFrom = new System.Windows.Forms.NumericUpDown();
            this.btnFrom = new Utilities.AquaButton();
            this.btnTo = new Utilities.AquaButton();
            this.btnCancel = new Utilities.AquaButtonCancel();
            this.btnOK = new Utilities.AquaButtonOK();
            this.txtTimeFrom = new System.Windows.Forms.TextBox();
            this.txtElevationFrom = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtElevationStart = new System.Windows.Forms.TextBox();
            this.txtElevationEnd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtElevationTo = new System.Windows.Forms.TextBox();
            this.txtTimeTo = new System.Windows.Forms.TextBox();
            this.nudTo = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtDistance = new System.Windows.Forms.RadioButton();
            this.rbtTime = new System.Windows.Forms.RadioButton();
            this.txtFactor = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtTemperature = new System.Windows.Forms.TextBox();
            this.rbtFactor = new System.Windows.Forms.RadioButton();
            this.rbtTemperature = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTo)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "From WayPoint";
            // 
            // nudFrom
            // 
            this.nudFrom.Location = new System.Drawing.Point(20, 28);
            this.nudFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudFrom.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFrom.Name = "nudFrom";
            this.nudFrom.Size = new System.Drawing.Size(100, 22);
            this.nudFrom.TabIndex = 1;
            this.nudFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudFrom.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudFrom.ValueChanged += new System.EventHandler(this.nudFrom_ValueChanged);
            // 
            // btnFrom
            // 
            this.btnFrom.AllowAppearanceChanges = false;
            this.btnFrom.BackColor = System.Drawing.Color.LawnGreen;
            this.btnFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnFrom.Location = new System.Drawing.Point(129, 25);
            this.btnFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFrom.Name = "btnFrom";
            this.btnFrom.Size = new System.Drawing.Size(35, 25);
            this.btnFrom.TabIndex = 2;
            this.btnFrom.Text = "...";
            this.btnFrom.UseVisualStyleBackColor = true;
            this.btnFrom.Click += new System.EventHandler(this.btnFrom_Click);
            // 
            // btnTo
            // 
            this.btnTo.AllowAppearanceChanges = false;
            this.btnTo.BackColor = System.Drawing.Color.LawnGreen;
            this.btnTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnTo.Location = new System.Drawing.Point(304, 25);
            this.btnTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTo.Name = "btnTo";
            this.btnTo.Size = new System.Drawing.Size(35, 25);
            this.btnTo.TabIndex = 9;
            this.btnTo.Text = "...";
            this.btnTo.UseVisualStyleBackColor = true;
            this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AllowAppearanceChanges = false;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.OrangeRed;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(35, 310);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 31);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "&Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AllowAppearanceChanges = false;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnOK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(213, 310);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 31);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtTimeFrom
            // 
            this.txtTimeFrom.Location = new System.Drawing.Point(20, 57);
            this.txtTimeFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtTimeFrom.Name = "txtTimeFrom";
            this.txtTimeFrom.ReadOnly = true;
            this.txtTimeFrom.Size = new System.Drawing.Size(143, 22);
            this.txtTimeFrom.TabIndex = 3;
            // 
            // txtElevationFrom
            // 
            this.txtElevationFrom.Location = new System.Drawing.Point(20, 85);
            this.txtElevationFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtElevationFrom.Name = "txtElevationFrom";
            this.txtElevationFrom.ReadOnly = true;
            this.txtElevationFrom.Size = new System.Drawing.Size(143, 22);
            this.txtElevationFrom.TabIndex = 4;
            this.txtElevationFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 114);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "correct value:";
            // 
            // txtElevationStart
            // 
            this.txtElevationStart.Location = new System.Drawing.Point(20, 132);
            this.txtElevationStart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtElevationStart.Name = "txtElevationStart";
            this.txtElevationStart.Size = new System.Drawing.Size(143, 22);
            this.txtElevationStart.TabIndex = 6;
            this.txtElevationStart.Text = "0";
            this.txtElevationStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtElevationEnd
            // 
            this.txtElevationEnd.Location = new System.Drawing.Point(195, 132);
            this.txtElevationEnd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtElevationEnd.Name = "txtElevationEnd";
            this.txtElevationEnd.Size = new System.Drawing.Size(143, 22);
            this.txtElevationEnd.TabIndex = 13;
            this.txtElevationEnd.Text = "0";
            this.txtElevationEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(195, 114);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 14);
            this.label3.TabIndex = 12;
            this.label3.Text = "correct value:";
            // 
            // txtElevationTo
            // 
            this.txtElevationTo.Location = new System.Drawing.Point(195, 85);
            this.txtElevationTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtElevationTo.Name = "txtElevationTo";
            this.txtElevationTo.ReadOnly = true;
            this.txtElevationTo.Size = new System.Drawing.Size(143, 22);
            this.txtElevationTo.TabIndex = 11;
            this.txtElevationTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTimeTo
            // 
            this.txtTimeTo.Location = new System.Drawing.Point(195, 57);
            this.txtTimeTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtTimeTo.Name = "txtTimeTo";
            this.txtTimeTo.ReadOnly = true;
            this.txtTimeTo.Size = new System.Drawing.Size(143, 22);
            this.txtTimeTo.TabIndex = 10;
            // 
            // nudTo
            // 
            this.nudTo.Location = new System.Drawing.Point(195, 28);
            this.nudTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudTo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTo.Name = "nudTo";
            this.nudTo.Size = new System.Drawing.Size(100, 22);
            this.nudTo.TabIndex = 8;
            this.nudTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudTo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTo.ValueChanged += new System.EventHandler(this.nudTo_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(191, 10);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 14);
            this.label4.TabIndex = 7;
            this.label4.Text = "To WayPoint";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtDistance);
            this.groupBox1.Controls.Add(this.rbtTime);
            this.groupBox1.Location = new System.Drawing.Point(20, 246);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Size = new System.Drawing.Size(321, 55);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Adjust by";
            // 
            // rbtDistance
            // 
            this.rbtDistance.AutoSize = true;
            this.rbtDistance.Location = new System.Drawing.Point(179, 22);
            this.rbtDistance.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtDistance.Name = "rbtDistance";
            this.rbtDistance.Size = new System.Drawing.Size(79, 18);
            this.rbtDistance.TabIndex = 1;
            this.rbtDistance.TabStop = true;
            this.rbtDistance.Text = "Distance";
            this.rbtDistance.UseVisualStyleBackColor = true;
            // 
            // rbtTime
            // 
            this.rbtTime.AutoSize = true;
            this.rbtTime.Checked = true;
            this.rbtTime.Location = new System.Drawing.Point(9, 22);
            this.rbtTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtTime.Name = "rbtTime";
            this.rbtTime.Size = new System.Drawing.Size(54, 18);
            this.rbtTime.TabIndex = 0;
            this.rbtTime.TabStop = true;
            this.rbtTime.Text = "Time";
            this.rbtTime.UseVisualStyleBackColor = true;
            // 
            // txtFactor
            // 
            this.txtFactor.Location = new System.Drawing.Point(179, 46);
            this.txtFactor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtFactor.Name = "txtFactor";
            this.txtFactor.Size = new System.Drawing.Size(133, 22);
            this.txtFactor.TabIndex = 18;
            this.txtFactor.Text = "1";
            this.txtFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtTemperature);
            this.groupBox2.Controls.Add(this.rbtFactor);
            this.groupBox2.Controls.Add(this.rbtTemperature);
            this.groupBox2.Controls.Add(this.txtFactor);
            this.groupBox2.Location = new System.Drawing.Point(20, 160);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Size = new System.Drawing.Size(321, 79);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Adjustment for temperature, moisture etc.";
            // 
            // txtTemperature
            // 
            this.txtTemperature.Location = new System.Drawing.Point(8, 46);
            this.txtTemperature.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.Size = new System.Drawing.Size(133, 22);
            this.txtTemperature.TabIndex = 19;
            this.txtTemperature.Text = "15";
            this.txtTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rbtFactor
            // 
            this.rbtFactor.AutoSize = true;
            this.rbtFactor.Location = new System.Drawing.Point(179, 22);
            this.rbtFactor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtFactor.Name = "rbtFactor";
            this.rbtFactor.Size = new System.Drawing.Size(93, 18);
            this.rbtFactor.TabIndex = 1;
            this.rbtFactor.TabStop = true;
            this.rbtFactor.Text = "use factor:";
            this.rbtFactor.UseVisualStyleBackColor = true;
            // 
            // rbtTemperature
            // 
            this.rbtTemperature.AutoSize = true;
            this.rbtTemperature.Checked = true;
            this.rbtTemperature.Location = new System.Drawing.Point(9, 22);
            this.rbtTemperature.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtTemperature.Name = "rbtTemperature";
            this.rbtTemperature.Size = new System.Drawing.Size(128, 18);
            this.rbtTemperature.TabIndex = 0;
            this.rbtTemperature.TabStop = true;
            this.rbtTemperature.Text = "by temperature:";
            this.rbtTemperature.UseVisualStyleBackColor = true;
            // 
            // ElevationAdjustmentForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(353, 355);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtElevationEnd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtElevationTo);
            this.Controls.Add(this.txtTimeTo);
            this.Controls.Add(this.btnTo);
            this.Controls.Add(this.nudTo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtElevationStart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtElevationFrom);
            this.Controls.Add(this.txtTimeFrom);
            this.Controls.Add(this.btnFrom);
            this.Controls.Add(this.nudFrom);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "ElevationAdjustmentForm";
            this.Text = "Adjust Elevation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ElevationAdjustmentForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTo)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudFrom;
        private Utilities.AquaButton btnFrom;
        private System.Windows.Forms.TextBox txtTimeFrom;
        private System.Windows.Forms.TextBox txtElevationFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtElevationStart;
        private System.Windows.Forms.TextBox txtElevationEnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtElevationTo;
        private System.Windows.Forms.TextBox txtTimeTo;
        private Utilities.AquaButton btnTo;
        private System.Windows.Forms.NumericUpDown nudTo;
        private System.Windows.Forms.Label label4;
        private Utilities.AquaButtonCancel btnCancel;
        private Utilities.AquaButtonOK btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtTime;
        private System.Windows.Forms.RadioButton rbtDistance;
        private System.Windows.Forms.TextBox txtFactor;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtFactor;
        private System.Windows.Forms.RadioButton rbtTemperature;
        private System.Windows.Forms.TextBox txtTemperature;
    }
}
