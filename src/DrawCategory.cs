namespace GPX
{
  /// <summary>
  /// What an axis of the track view shows.
  /// </summary>
  public enum DrawCategory
  {
    Longitude,
    Latitude,
    Elevation,
    Time,
    Distance
  }
}
