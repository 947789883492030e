/*
 * Asks whether a photo's existing position metadata should be overwritten. The caller sets
 * PhotoInfo before showing it, then reads DialogResult (Yes or No) and ApplyForAll to decide
 * whether to ask again for later photos.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Utilities;

namespace GPX
{
  public class AskOverwriteDialog : FormEx
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox chkNotAgain;
    private Utilities.AquaButtonOK btnYes;
    private Utilities.AquaButtonCancel btnNo;

    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this.chkNotAgain = new System.Windows.Forms.CheckBox();
      this.btnYes = new Utilities.AquaButtonOK();
      this.btnNo = new Utilities.AquaButtonCancel();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                  | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.label1.Location = new System.Drawing.Point( 13, 9 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 332, 61 );
      this.label1.TabIndex = 0;
      this.label1.Text = "The photo {0} already contains PS data in its metadata. Do you want to overwrite them?";
      // 
      // chkNotAgain
      // 
      this.chkNotAgain.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
                  | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.chkNotAgain.Checked = true;
      this.chkNotAgain.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkNotAgain.Location = new System.Drawing.Point( 12, 72 );
      this.chkNotAgain.Name = "chkNotAgain";
      this.chkNotAgain.Size = new System.Drawing.Size( 324, 58 );
      this.chkNotAgain.TabIndex = 2;
      this.chkNotAgain.Text = "Don't ask again - apply to following photos";
      this.chkNotAgain.UseVisualStyleBackColor = true;
      // 
      // btnYes
      // 
      this.btnYes.AllowAppearanceChanges = true;
      this.btnYes.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnYes.BackColor = System.Drawing.Color.DodgerBlue;
      this.btnYes.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Bold );
      this.btnYes.Location = new System.Drawing.Point( 44, 136 );
      this.btnYes.Name = "btnYes";
      this.btnYes.PulseOnFocus = false;
      this.btnYes.Size = new System.Drawing.Size( 105, 33 );
      this.btnYes.TabIndex = 3;
      this.btnYes.Text = "&Yes";
      this.btnYes.UseVisualStyleBackColor = true;
      this.btnYes.Click += new System.EventHandler( this.btnYes_Click );
      // 
      // btnNo
      // 
      this.btnNo.AllowAppearanceChanges = true;
      this.btnNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnNo.BackColor = System.Drawing.Color.OrangeRed;
      this.btnNo.Font = new System.Drawing.Font( "Verdana", 9F, System.Drawing.FontStyle.Bold );
      this.btnNo.Location = new System.Drawing.Point( 224, 136 );
      this.btnNo.Name = "btnNo";
      this.btnNo.PulseOnFocus = false;
      this.btnNo.Size = new System.Drawing.Size( 105, 33 );
      this.btnNo.TabIndex = 4;
      this.btnNo.Text = "&No";
      this.btnNo.UseVisualStyleBackColor = true;
      this.btnNo.Click += new System.EventHandler( this.btnNo_Click );
      // 
      // AskOverwriteDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 14F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 348, 181 );
      this.Controls.Add( this.btnNo );
      this.Controls.Add( this.btnYes );
      this.Controls.Add( this.chkNotAgain );
      this.Controls.Add( this.label1 );
      this.Margin = new System.Windows.Forms.Padding( 4, 3, 4, 3 );
      this.Name = "AskOverwriteDialog";
      this.Text = "Overwrite?";
      this.Load += new System.EventHandler( this.AskOverwrite_Load );
      this.ResumeLayout( false );
    }

    private System.Resources.ResourceManager ResourceManager
    {
      get { return GPXAppResourceManager.ResourceManager; }
    }

    public AskOverwriteDialog()
    {
      InitializeComponent();
    }

    PhotoInfo _PhotoInfo;

    public PhotoInfo PhotoInfo
    {
      get { return _PhotoInfo; }
      set { _PhotoInfo = value; }
    }

    /// <summary>
    /// Mirrors the check box, which starts checked, so the answer applies to following photos
    /// unless the user unchecks it.
    /// </summary>
    public bool ApplyForAll { get { return chkNotAgain.Checked; } }

    private void AskOverwrite_Load( object sender, EventArgs e )
    {
      try
      {
        Localizer.LocalizeControl( this, ResourceManager );
      }
      catch
      { }
      // Runs after localization so the localized prompt's {0} placeholder is filled;
      // PhotoInfo.ToString supplies the file name without extension. Localization failures are
      // ignored and the built-in text is used.
      label1.Text = String.Format( label1.Text, _PhotoInfo );
    }

    private void btnNo_Click( object sender, EventArgs e )
    {
      this.DialogResult = DialogResult.No;
      this.Close();
    }

    private void btnYes_Click( object sender, EventArgs e )
    {
      this.DialogResult = DialogResult.Yes;
      this.Close();
    }
  }
}
