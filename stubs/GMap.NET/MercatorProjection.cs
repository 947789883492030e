// Stand-in for GMap.NET: the spherical Mercator projection on 256-pixel tiles.
using System;

namespace GMap.NET.Projections
{
  public class MercatorProjection
  {
    const double MinLatitude = -85.05112878, MaxLatitude = 85.05112878;
    const double MinLongitude = -180, MaxLongitude = 180;

    readonly Size _TileSize = new Size(256, 256);

    public Size TileSize { get { return _TileSize; } }

    /// <summary>The width and height of the whole map at a zoom, in pixels.</summary>
    long MapSize(int zoom)
    {
      return (long)_TileSize.Width << zoom;
    }

    public Point FromLatLngToPixel(PointLatLng p, int zoom)
    {
      double lat = Clip(p.Lat, MinLatitude, MaxLatitude);
      double lng = Clip(p.Lng, MinLongitude, MaxLongitude);
      double x = (lng + 180) / 360;
      double sinLat = Math.Sin(lat * Math.PI / 180);
      double y = 0.5 - Math.Log((1 + sinLat) / (1 - sinLat)) / (4 * Math.PI);
      long mapSize = MapSize(zoom);
      return new Point((int)Clip(x * mapSize + 0.5, 0, mapSize - 1), (int)Clip(y * mapSize + 0.5, 0, mapSize - 1));
    }

    public PointLatLng FromPixelToLatLng(int x, int y, int zoom)
    {
      long mapSize = MapSize(zoom);
      double xx = Clip(x, 0, mapSize - 1) / mapSize - 0.5;
      double yy = 0.5 - Clip(y, 0, mapSize - 1) / mapSize;
      return new PointLatLng(90 - 360 * Math.Atan(Math.Exp(-yy * 2 * Math.PI)) / Math.PI, 360 * xx);
    }

    public Point FromPixelToTileXY(Point p)
    {
      return new Point(p.X / _TileSize.Width, p.Y / _TileSize.Height);
    }

    static double Clip(double n, double minValue, double maxValue)
    {
      return Math.Min(Math.Max(n, minValue), maxValue);
    }
  }
}
