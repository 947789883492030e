namespace GPX
{
  public enum Direction
  {
    North,
    South,
    East
  }

  /// <summary>
  /// An angle in degrees, minutes and seconds. The hemisphere is the sign of Degrees; minutes and
  /// seconds stay positive.
  /// </summary>
  public class Degree
  {
    private readonly int _Degrees;
    private readonly int _Minutes;
    private readonly double _Seconds;

    public Degree(int degrees, int minutes, double seconds, Direction direction)
    {
      _Degrees = degrees;
      _Minutes = minutes;
      _Seconds = seconds;
    }

    public int Degrees { get { return _Degrees; } }
    public int Minutes { get { return _Minutes; } }
    public double Seconds { get { return _Seconds; } }
  }
}
