// Stand-in for GMap.NET: the tile cache on disk. A tile is the file
// CacheLocation/<MapType>/<zoom>/<x>/<y>.png.
using System.IO;

namespace GMap.NET.CacheProviders
{
  public class FilePureImageCache
  {
    public string CacheLocation;

    /// <summary>The cached tile, or null where the cache has none.</summary>
    public PureImage GetImageFromCache(MapType type, Point pos, int zoom)
    {
      string file = Path.Combine(CacheLocation, type.ToString(), zoom.ToString(), pos.X.ToString(), pos.Y + ".png");
      if (!File.Exists(file))
        return null;
      return GMaps.Instance.ImageProxy.FromStream(new MemoryStream(File.ReadAllBytes(file)));
    }
  }
}
