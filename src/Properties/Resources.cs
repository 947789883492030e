using System.Drawing;

namespace GPX.Properties
{
  internal static class Resources
  {
    /// <summary>
    /// The picture on the colour buttons. The art is missing: a blank placeholder image.
    /// </summary>
    internal static Bitmap Colors
    {
      get { return new Bitmap(16, 16); }
    }
  }
}
