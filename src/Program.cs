using System;
using System.Windows.Forms;

namespace GPX
{
  static class Program
  {
    /// <summary>
    /// Starts the main window; a first argument names a GPX file to open.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new MapForm(args));
    }
  }
}
