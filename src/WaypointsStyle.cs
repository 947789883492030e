namespace GPX
{
  /// <summary>
  /// The marker drawn at a waypoint or a point of interest.
  /// </summary>
  public enum WaypointsStyle
  {
    SmallPlus,
    BigPlus,
    SmallCircle,
    BigCircle,
    SmallX,
    BigX,
    SmallSquare,
    BigSquare
  }
}
