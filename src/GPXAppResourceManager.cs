using System.Resources;

namespace GPX
{
  /// <summary>
  /// The program's one string resource set (GPXAppResources.resx): messages, tooltips, enum
  /// descriptions and the texts that Localizer puts on the dialogs.
  /// </summary>
  public static class GPXAppResourceManager
  {
    private static readonly ResourceManager _ResourceManager =
      new ResourceManager("GPX.GPXAppResources", typeof(GPXAppResourceManager).Assembly);

    public static ResourceManager ResourceManager
    {
      get { return _ResourceManager; }
    }
  }
}
