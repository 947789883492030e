using System.Windows.Forms;

namespace Utilities
{
  /// <summary>
  /// The program's button. It sets no DialogResult of its own, so a dialog decides in its click
  /// handler whether it closes.
  /// </summary>
  public class AquaButton : Button
  {
    private bool _AllowAppearanceChanges;
    private bool _PulseOnFocus;

    public bool AllowAppearanceChanges
    {
      get { return _AllowAppearanceChanges; }
      set { _AllowAppearanceChanges = value; }
    }

    public bool PulseOnFocus
    {
      get { return _PulseOnFocus; }
      set { _PulseOnFocus = value; }
    }
  }

  public class AquaButtonOK : AquaButton
  {
  }

  public class AquaButtonCancel : AquaButton
  {
  }
}
