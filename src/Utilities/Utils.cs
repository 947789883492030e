using System;
using System.Windows.Forms;

namespace Utilities
{
  public static class Utils
  {
    /// <summary>
    /// Shows the exception's message in an error message box.
    /// </summary>
    public static void HandleException(Exception exception)
    {
      MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
}
