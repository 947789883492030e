namespace GPX
{
  /// <summary>
  /// The latitude and longitude range of a track.
  /// </summary>
  public class BoundsEx
  {
    private bool _Empty = true;
    private decimal _LatitudeMinimum;
    private decimal _LatitudeMaximum;
    private decimal _LongitudeMinimum;
    private decimal _LongitudeMaximum;

    public decimal LatitudeMinimum { get { return _LatitudeMinimum; } }
    public decimal LatitudeMaximum { get { return _LatitudeMaximum; } }
    public decimal LongitudeMinimum { get { return _LongitudeMinimum; } }
    public decimal LongitudeMaximum { get { return _LongitudeMaximum; } }

    /// <summary>
    /// Widens the range so that it holds the point.
    /// </summary>
    internal void Include(decimal latitude, decimal longitude)
    {
      if (_Empty || latitude < _LatitudeMinimum) _LatitudeMinimum = latitude;
      if (_Empty || latitude > _LatitudeMaximum) _LatitudeMaximum = latitude;
      if (_Empty || longitude < _LongitudeMinimum) _LongitudeMinimum = longitude;
      if (_Empty || longitude > _LongitudeMaximum) _LongitudeMaximum = longitude;
      _Empty = false;
    }
  }
}
