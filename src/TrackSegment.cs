/*
 * Keeps the ordered waypoints of one segment and links each new point to the one before it. It
 * widens a bounding box as points arrive and caches cumulative haversine distances along the
 * track. The distance cache is built on the first GetTrackDistance call. It is dropped when a
 * point is added or when WayPoint.AdjustPoint reports a horizontal move through PointMoved. A move
 * does not refresh the bounds until CalculateBounds runs. Indices are 1-based throughout.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace GPX
{
  /// <summary>
  /// The waypoints of one track segment, in order.
  /// </summary>
  public class TrackSegment
  {
    /// <summary>
    /// The mean Earth radius used by the haversine formula.
    /// </summary>
    private const double EarthRadiusMetres = 6371000;

    private readonly List<WayPoint> _WayPoints = new List<WayPoint>();
    /// <summary>
    /// A view over _WayPoints, so it shows points added later.
    /// </summary>
    private readonly ReadOnlyCollection<WayPoint> _ReadOnlyWayPoints;
    private BoundsEx _TrackBounds = new BoundsEx();
    // Metres along the track to each point, worked out when first asked for.
    private double[] _TrackDistances;

    public TrackSegment()
    {
      _ReadOnlyWayPoints = _WayPoints.AsReadOnly();
    }

    public ReadOnlyCollection<WayPoint> WayPoints { get { return _ReadOnlyWayPoints; } }

    /// <summary>Holds every point as soon as it is added; CalculateBounds renews it after points moved.</summary>
    public BoundsEx TrackBounds { get { return _TrackBounds; } }

    public WayPoint AddWayPoint(decimal latitude, decimal longitude, decimal elevation, DateTime time)
    {
      // Count + 1 gives the first point index 1, matching GetWayPointByIndex and GetTrackDistance.
      WayPoint wayPoint = new WayPoint(this, _WayPoints.Count + 1, latitude, longitude, elevation, time);
      if (_WayPoints.Count > 0)
        _WayPoints[_WayPoints.Count - 1].NextWaypoint = wayPoint;
      _WayPoints.Add(wayPoint);
      _TrackBounds.Include(latitude, longitude);
      // A cached array would be one element short after the add.
      _TrackDistances = null;
      return wayPoint;
    }

    /// <summary>Null outside 1..Count.</summary>
    public WayPoint GetWayPointByIndex(int index)
    {
      // With three points, 0 and 4 both give null.
      if (index < 1 || index > _WayPoints.Count)
        return null;
      return _WayPoints[index - 1];
    }

    public void CalculateBounds()
    {
      // A fresh box, so points that moved away no longer widen it.
      BoundsEx bounds = new BoundsEx();
      foreach (WayPoint wayPoint in _WayPoints)
        bounds.Include(wayPoint.Latitude, wayPoint.Longitude);
      _TrackBounds = bounds;
    }

    internal void PointMoved()
    {
      // Only distances are dropped; the bounds keep their old extent.
      _TrackDistances = null;
    }

    internal double GetTrackDistance(int index)
    {
      if (_TrackDistances == null)
      {
        // Element 0 stays 0 for the start point; gaps of 100 m and 50 m give [0, 100, 150].
        _TrackDistances = new double[_WayPoints.Count];
        for (int i = 1; i < _WayPoints.Count; i++)
          _TrackDistances[i] = _TrackDistances[i - 1] + GetDistance(_WayPoints[i - 1], _WayPoints[i]);
      }
      // Outside 1..Count the array index throws, including every index on an empty segment.
      return _TrackDistances[index - 1];
    }

    /// <summary>The great-circle distance in metres (haversine).</summary>
    private static double GetDistance(WayPoint from, WayPoint to)
    {
      double lat1 = (double)from.Latitude * Math.PI / 180, lat2 = (double)to.Latitude * Math.PI / 180;
      double dLat = lat2 - lat1, dLon = (double)(to.Longitude - from.Longitude) * Math.PI / 180;
      // Here a is the haversine of the central angle; 0.001° of latitude gives about 111.2 m.
      double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
      return 2 * EarthRadiusMetres * Math.Asin(Math.Sqrt(a));
    }
  }
}
