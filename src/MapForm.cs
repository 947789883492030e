using System;
using System.Windows.Forms;

using Utilities;

namespace GPX
{
  /// <summary>
  /// The main window.
  /// </summary>
  public class MapForm : FormEx
  {
    private TrackControl trackControl;

    public MapForm(string[] args)
    {
      InitializeComponent();
    }

    private void InitializeComponent()
    {
      this.trackControl = new GPX.TrackControl();
      this.SuspendLayout();
      // 
      // trackControl
      // 
      this.trackControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.trackControl.Name = "trackControl";
      // 
      // MapForm
      // 
      this.ClientSize = new System.Drawing.Size(900, 600);
      this.Controls.Add(this.trackControl);
      this.Name = "MapForm";
      this.Text = "GPX";
      this.ResumeLayout(false);
    }
  }
}
