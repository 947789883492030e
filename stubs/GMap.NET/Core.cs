// Stand-in for GMap.NET: the map core that works out which tiles cover the view, loads them from
// the file cache and converts between coordinates and the view's pixels. It loads on the calling
// thread and raises its events there.
using System.Collections.Generic;
using GMap.NET.CacheProviders;
using GMap.NET.Projections;

namespace GMap.NET.Internals
{
  public class Cache
  {
    public static readonly Cache Instance = new Cache();

    public FilePureImageCache ImageCache;
  }

  public class Tile
  {
    public readonly List<PureImage> Overlays = new List<PureImage>();
  }

  /// <summary>The tiles of the view, by tile number.</summary>
  public class TileMatrix
  {
    readonly Dictionary<Point, Tile> _Tiles = new Dictionary<Point, Tile>();

    /// <summary>Null where the tile is not loaded.</summary>
    public Tile this[Point p]
    {
      get { Tile t; return _Tiles.TryGetValue(p, out t) ? t : null; }
      set { _Tiles[p] = value; }
    }

    public void Clear()
    {
      _Tiles.Clear();
    }
  }

  /// <summary>The tile numbers that cover the view.</summary>
  public class TileDrawingList : List<Point>
  {
    /// <summary>The first and last tile x and y; false while the view has no tiles.</summary>
    public bool GetExtension(ref System.Drawing.Point min, ref System.Drawing.Point max)
    {
      if (Count == 0)
        return false;
      min = new System.Drawing.Point(int.MaxValue, int.MaxValue);
      max = new System.Drawing.Point(int.MinValue, int.MinValue);
      foreach (Point p in this)
      {
        min = new System.Drawing.Point(System.Math.Min(min.X, p.X), System.Math.Min(min.Y, p.Y));
        max = new System.Drawing.Point(System.Math.Max(max.X, p.X), System.Math.Max(max.Y, p.Y));
      }
      return true;
    }
  }

  public class Core
  {
    public static readonly Core Instance = new Core();

    public readonly TileDrawingList tileDrawingList = new TileDrawingList();
    public readonly TileMatrix Matrix = new TileMatrix();
    public readonly Queue<Point> tileLoadQueue = new Queue<Point>();

    public MercatorProjection Projection = new MercatorProjection();

    MapType _MapType;
    int _Zoom;
    PointLatLng _CurrentPosition;
    int _Width, _Height;
    int _UpdateDepth;

    public event TileLoadComplete OnTileLoadComplete;
    public event TileLoadStart OnTileLoadStart;
    public event CurrentPositionChanged OnCurrentPositionChanged;
    public event MapDrag OnMapDrag;
    public event MapTypeChanged OnMapTypeChanged;
    public event MapZoomChanged OnMapZoomChanged;
    public event NeedInvalidation OnNeedInvalidation;

    public MapType MapType
    {
      get { return _MapType; }
      set
      {
        if (_MapType == value)
          return;
        _MapType = value;
        if (OnMapTypeChanged != null)
          OnMapTypeChanged(value);
        ReloadMap();
      }
    }

    public int Zoom
    {
      get { return _Zoom; }
      set
      {
        if (_Zoom == value)
          return;
        _Zoom = value;
        if (OnMapZoomChanged != null)
          OnMapZoomChanged();
        ReloadMap();
      }
    }

    public PointLatLng CurrentPosition
    {
      get { return _CurrentPosition; }
      set
      {
        _CurrentPosition = value;
        if (OnCurrentPositionChanged != null)
          OnCurrentPositionChanged(value);
        ReloadMap();
      }
    }

    /// <summary>The stand-in has no loader threads: tiles load when the view changes.</summary>
    public void StartSystem()
    {
    }

    public void BeginUpdate()
    {
      _UpdateDepth++;
    }

    public void EndUpdate()
    {
      _UpdateDepth--;
      ReloadMap();
    }

    public void OnMapSizeChanged(int width, int height)
    {
      _Width = width;
      _Height = height;
      ReloadMap();
    }

    /// <summary>Queues the tiles that cover the view centred on CurrentPosition, then loads them.</summary>
    void ReloadMap()
    {
      if (_UpdateDepth > 0 || _Width <= 0 || _Height <= 0)
        return;

      Point center = Projection.FromLatLngToPixel(_CurrentPosition, _Zoom);
      Point first = Projection.FromPixelToTileXY(new Point(System.Math.Max(center.X - _Width / 2, 0), System.Math.Max(center.Y - _Height / 2, 0)));
      Point last = Projection.FromPixelToTileXY(new Point(center.X + _Width / 2, center.Y + _Height / 2));
      int lastTile = (1 << _Zoom) - 1;

      tileDrawingList.Clear();
      Matrix.Clear();
      tileLoadQueue.Clear();
      for (int x = first.X; x <= System.Math.Min(last.X, lastTile); x++)
      {
        for (int y = first.Y; y <= System.Math.Min(last.Y, lastTile); y++)
        {
          tileDrawingList.Add(new Point(x, y));
          tileLoadQueue.Enqueue(new Point(x, y));
        }
      }
      if (OnTileLoadStart != null)
        OnTileLoadStart();
      StartProcessLoadTasks();
    }

    /// <summary>Loads each queued tile from the cache, then asks for a redraw.</summary>
    public void StartProcessLoadTasks()
    {
      while (tileLoadQueue.Count > 0)
      {
        Point p = tileLoadQueue.Dequeue();
        PureImage image = Cache.Instance.ImageCache.GetImageFromCache(_MapType, p, _Zoom);
        if (image != null)
        {
          Tile t = new Tile();
          t.Overlays.Add(image);
          Matrix[p] = t;
        }
      }
      if (OnTileLoadComplete != null)
        OnTileLoadComplete();
      if (OnNeedInvalidation != null)
        OnNeedInvalidation();
    }

    /// <summary>In pixels from the top-left corner of the first tile of the view.</summary>
    public Point FromLatLngToLocal(PointLatLng point)
    {
      Point pixel = Projection.FromLatLngToPixel(point, _Zoom);
      System.Drawing.Point origin = Origin();
      return new Point(pixel.X - origin.X, pixel.Y - origin.Y);
    }

    public PointLatLng FromLocalToLatLng(int x, int y)
    {
      System.Drawing.Point origin = Origin();
      return Projection.FromPixelToLatLng(x + origin.X, y + origin.Y, _Zoom);
    }

    System.Drawing.Point Origin()
    {
      System.Drawing.Point min = new System.Drawing.Point(), max = new System.Drawing.Point();
      tileDrawingList.GetExtension(ref min, ref max);
      return new System.Drawing.Point(min.X * Projection.TileSize.Width, min.Y * Projection.TileSize.Height);
    }
  }
}
