// Stand-in for the ExifLibrary that PhotoInfo uses: the tags and property types it reads and
// writes. ExifFile.cs hands the reading and writing to TagLibSharp.
using System;

namespace ExifLibrary
{
  public enum ExifTag
  {
    DateTime,
    DateTimeOriginal,
    DateTimeDigitized,
    GPSLatitudeRef,
    GPSLatitude,
    GPSLongitudeRef,
    GPSLongitude
  }

  public enum GPSLatitudeRef { North, South }

  public enum GPSLongitudeRef { East, West }

  /// <summary>One EXIF entry: its tag and its value.</summary>
  public class ExifProperty
  {
    readonly ExifTag _Tag;
    readonly object _Value;

    public ExifProperty(ExifTag tag, object value)
    {
      _Tag = tag;
      _Value = value;
    }

    public ExifTag Tag { get { return _Tag; } }
    public object Value { get { return _Value; } }
  }

  /// <summary>An entry whose value is one of the enums above.</summary>
  public class ExifEnumProperty<T> : ExifProperty
  {
    public ExifEnumProperty(ExifTag tag, T value) : base(tag, value) { }
  }

  /// <summary>A GPS latitude or longitude as unsigned degrees, minutes and seconds.</summary>
  public class GPSLatitudeLongitude : ExifProperty
  {
    readonly float _Degrees, _Minutes, _Seconds;

    public GPSLatitudeLongitude(ExifTag tag, float degrees, float minutes, float seconds)
      : base(tag, degrees + minutes / 60f + seconds / 3600f)
    {
      _Degrees = degrees;
      _Minutes = minutes;
      _Seconds = seconds;
    }

    public float Degrees { get { return _Degrees; } }
    public float Minutes { get { return _Minutes; } }
    public float Seconds { get { return _Seconds; } }
  }
}
