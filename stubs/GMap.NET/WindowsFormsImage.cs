// Stand-in for GMap.NET: tile pictures as System.Drawing images.
using System.Drawing;
using System.IO;

namespace GMap.NET.WindowsForms
{
  public class WindowsFormsImage : PureImage
  {
    public Image Img;
  }

  public class WindowsFormsImageProxy : PureImageProxy
  {
    /// <summary>The stream stays open for as long as the image lives, as GDI+ needs.</summary>
    public override PureImage FromStream(Stream stream)
    {
      return new WindowsFormsImage { Img = Image.FromStream(stream) };
    }
  }
}
