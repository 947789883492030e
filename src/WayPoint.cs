using System;

namespace GPX
{
  /// <summary>
  /// One point of a track segment.
  /// </summary>
  public class WayPoint
  {
    private readonly TrackSegment _TrackSegment;
    private readonly int _Index;
    private decimal _Latitude;
    private decimal _Longitude;
    private decimal _Elevation;
    private readonly DateTime _Time;
    private WayPoint _NextWaypoint;

    internal WayPoint(TrackSegment trackSegment, int index, decimal latitude, decimal longitude, decimal elevation, DateTime time)
    {
      _TrackSegment = trackSegment;
      _Index = index;
      _Latitude = latitude;
      _Longitude = longitude;
      _Elevation = elevation;
      _Time = time;
    }

    /// <summary>The 1-based place in the segment.</summary>
    public int Index { get { return _Index; } }
    public decimal Latitude { get { return _Latitude; } }
    public decimal Longitude { get { return _Longitude; } }
    public decimal Elevation { get { return _Elevation; } }
    public DateTime Time { get { return _Time; } }

    /// <summary>Null after the last point of the segment.</summary>
    public WayPoint NextWaypoint
    {
      get { return _NextWaypoint; }
      internal set { _NextWaypoint = value; }
    }

    /// <summary>Seconds since the segment's first point.</summary>
    public double GetTimeSinceStartSeconds()
    {
      return (_Time - _TrackSegment.WayPoints[0].Time).TotalSeconds;
    }

    /// <summary>Metres along the track from the segment's first point.</summary>
    public double GetTrackDistanceFromStart()
    {
      return _TrackSegment.GetTrackDistance(_Index);
    }

    /// <summary>Adds the differences to the point.</summary>
    public void AdjustPoint(double dLatitude, double dLongitude, double dElevation)
    {
      _Latitude += (decimal)dLatitude;
      _Longitude += (decimal)dLongitude;
      _Elevation += (decimal)dElevation;
      if (dLatitude != 0 || dLongitude != 0)
        _TrackSegment.PointMoved();
    }
  }
}
