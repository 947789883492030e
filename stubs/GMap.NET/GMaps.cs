// Stand-in for GMap.NET: the basic types, the global settings and the delegates of Core's events
// that GMapDialog and EditAxesDialog use. No tile server is reached; tiles come from the file cache.
using System;
using System.IO;

namespace GMap.NET
{
  public enum MapType
  {
    GoogleMap,
    GoogleSatellite
  }

  public delegate void TileLoadComplete();
  public delegate void TileLoadStart();
  public delegate void CurrentPositionChanged(PointLatLng point);
  public delegate void MapDrag();
  public delegate void MapTypeChanged(MapType type);
  public delegate void MapZoomChanged();
  public delegate void NeedInvalidation();

  public struct PointLatLng
  {
    public double Lat;
    public double Lng;

    public PointLatLng(double lat, double lng)
    {
      Lat = lat;
      Lng = lng;
    }

    public override string ToString()
    {
      return string.Format("Lat={0:F6}, Lng={1:F6}", Lat, Lng);
    }
  }

  /// <summary>A point in pixels or in tile numbers.</summary>
  public struct Point
  {
    public int X;
    public int Y;

    public Point(int x, int y)
    {
      X = x;
      Y = y;
    }

    public System.Drawing.Point ToDrawingPoint()
    {
      return new System.Drawing.Point(X, Y);
    }
  }

  public struct Size
  {
    public int Width;
    public int Height;

    public Size(int width, int height)
    {
      Width = width;
      Height = height;
    }
  }

  /// <summary>A tile's picture, as made by the image proxy.</summary>
  public abstract class PureImage
  {
  }

  /// <summary>Turns the bytes of a tile file into a PureImage.</summary>
  public abstract class PureImageProxy
  {
    public abstract PureImage FromStream(Stream stream);
  }

  /// <summary>The process-wide settings.</summary>
  public class GMaps
  {
    public static readonly GMaps Instance = new GMaps();

    public PureImageProxy ImageProxy;
    public bool UseGeocoderCache;
    public bool UseMemoryCache;
    public bool UsePlacemarkCache;
  }
}
