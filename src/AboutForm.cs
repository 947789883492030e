/*
 * Shows a read-only rich text box and an OK button that closes the form; the constructor builds
 * the controls, then localizes them through the shared resource manager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Utilities;

namespace GPX
{
  public class AboutForm : FormEx
  {
    private System.ComponentModel.IContainer components = null;
    private Utilities.AquaButtonOK btnOK;
    private System.Windows.Forms.RichTextBox richTextBox1;

    public AboutForm()
    {
      InitializeComponent();
      // Must follow InitializeComponent, because localization acts on the controls it creates.
      Localizer.LocalizeControl(this, GPXAppResourceManager.ResourceManager);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.btnOK = new Utilities.AquaButtonOK();
      this.richTextBox1 = new System.Windows.Forms.RichTextBox();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.AllowAppearanceChanges = false;
      this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnOK.BackColor = System.Drawing.Color.DodgerBlue;
      this.btnOK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
      this.btnOK.Location = new System.Drawing.Point(299, 302);
      this.btnOK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.btnOK.Name = "btnOK";
      this.btnOK.PulseOnFocus = false;
      this.btnOK.Size = new System.Drawing.Size(140, 36);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "&OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // richTextBox1
      // 
      this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.richTextBox1.BackColor = System.Drawing.Color.White;
      this.richTextBox1.Location = new System.Drawing.Point(13, 13);
      this.richTextBox1.Name = "richTextBox1";
      this.richTextBox1.ReadOnly = true;
      this.richTextBox1.Size = new System.Drawing.Size(720, 283);
      this.richTextBox1.TabIndex = 1;
      this.richTextBox1.Text = "";
      // 
      // AboutForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(745, 350);
      this.Controls.Add(this.richTextBox1);
      this.Controls.Add(this.btnOK);
      this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.Name = "AboutForm";
      this.Text = "About Garvero's TrackViewer";
      this.ResumeLayout(false);
    }
  }
}
