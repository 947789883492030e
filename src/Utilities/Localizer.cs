using System.Resources;
using System.Windows.Forms;

namespace Utilities
{
  public static class Localizer
  {
    /// <summary>
    /// Sets the Text of the control and of every control inside it from the resources. The key is
    /// the control type's full name with '_' for '.', then the control's Name, then "Text", joined
    /// by '_': GPX_AboutForm_richTextBox1_Text. Where no string exists the designer text stays.
    /// </summary>
    public static void LocalizeControl(Control control, ResourceManager resourceManager)
    {
      LocalizeControl(control, control.GetType().FullName.Replace('.', '_') + "_", resourceManager);
    }

    private static void LocalizeControl(Control control, string prefix, ResourceManager resourceManager)
    {
      string text = resourceManager.GetString(prefix + control.Name + "_Text");
      if (text != null)
        control.Text = text;

      foreach (Control child in control.Controls)
        LocalizeControl(child, prefix, resourceManager);
    }
  }
}
