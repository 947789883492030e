using System.Windows.Forms;

namespace Utilities
{
  /// <summary>
  /// The form that every dialog of the program derives from.
  /// </summary>
  public class FormEx : Form
  {
  }
}
