/*
 * Wraps one photo for placement on a map. The constructor reads its EXIF metadata for a capture
 * time, any GPS position and a thumbnail, and adds a caller-given offset to get a GPS time.
 * Setting Latitude or Longitude writes into the loaded EXIF data, which Save or SaveAs puts on
 * disk. Callers set XPixels, YPixels and ShowOnMap after drawing so MatchesMapCoordinates can
 * hit-test clicks.
 */
using System;
using System.IO;
using System.Drawing;

using ExifLibrary;

namespace GPX
{
  public class PhotoInfo
  {
    string _FileName;
    string _FullFileName;
    ExifFile _ExifFile;

    DateTime _PhotoTime;
    DateTime _GPSTime;

    bool _ShowOnMap;
    bool _HighLight;

    bool _PreviouslyMapped;
    Degree _Longitude;
    Degree _Latitude;

    System.Drawing.Bitmap _Bitmap;
    System.Drawing.Icon _Icon;

    /// <summary>
    /// Throws if the file is missing; any failure while reading metadata is swallowed, leaving
    /// unset fields at their defaults and _ExifFile null if the read itself failed.
    /// </summary>
    public PhotoInfo(string fileName, TimeSpan deltaT)
    {
      FileInfo fi = new FileInfo(fileName);
      if (!fi.Exists)
        throw new ApplicationException("The photo does not exist!");

      _FullFileName = fileName;
      _FileName = Path.GetFileNameWithoutExtension(fileName);

      bool TimeFromExif = false;

      try
      {
        _ExifFile = ExifFile.Read(fileName);

        // The first tag present wins, in the order DateTimeOriginal, DateTimeDigitized, DateTime;
        // with none, the file's UTC creation time is used below.
        if( _ExifFile.Properties.Keys.Contains( ExifTag.DateTimeOriginal ) )
        {
          _PhotoTime = (System.DateTime)_ExifFile.Properties[ ExifTag.DateTimeOriginal ].Value;
          TimeFromExif = true;
        }
        else
        if( _ExifFile.Properties.Keys.Contains(ExifTag.DateTimeDigitized) )
        {
          _PhotoTime = (System.DateTime)_ExifFile.Properties[ ExifTag.DateTimeDigitized ].Value;
          TimeFromExif = true;
        }
        else
        if( _ExifFile.Properties.Keys.Contains(ExifTag.DateTime) )
        {
          _PhotoTime = (System.DateTime)_ExifFile.Properties[ ExifTag.DateTime ].Value;
          TimeFromExif = true;
        }

        // PreviouslyMapped ends true only when both latitude and longitude tags exist: latitude
        // sets it and a missing longitude clears it.
        _PreviouslyMapped = false;

        if( _ExifFile.Properties.Keys.Contains( ExifTag.GPSLatitude ) )
        {
          GPSLatitudeLongitude latitude = _ExifFile.Properties[ ExifTag.GPSLatitude ] as GPSLatitudeLongitude;
          // A missing hemisphere reference means North; for South the whole degrees are negated,
          // e.g. 33 degrees 51 minutes South gives degrees -33 with minutes 51.
          GPSLatitudeRef latitudeRef = GPSLatitudeRef.North;
          if( _ExifFile.Properties.Keys.Contains( ExifTag.GPSLatitudeRef ) )
            latitudeRef = ( GPSLatitudeRef )_ExifFile.Properties[ ExifTag.GPSLatitudeRef ].Value;

          int degrees = (int)latitude.Degrees;
          if( latitudeRef == GPSLatitudeRef.South )
            degrees = -(int)latitude.Degrees;

          _Latitude = new Degree( degrees, ( int )latitude.Minutes, latitude.Seconds, Direction.North );
          _PreviouslyMapped = true;
        }

        if( _ExifFile.Properties.Keys.Contains( ExifTag.GPSLongitude ) )
        {
          GPSLatitudeLongitude longitude = _ExifFile.Properties[ ExifTag.GPSLongitude ] as GPSLatitudeLongitude;
          // Handled like latitude, with East as default and West negating the degrees.
          GPSLongitudeRef longitudeRef  = GPSLongitudeRef.East;
          if( _ExifFile.Properties.Keys.Contains( ExifTag.GPSLongitudeRef ) )
            longitudeRef = ( GPSLongitudeRef )_ExifFile.Properties[ ExifTag.GPSLongitudeRef ].Value;

          int degrees = (int)longitude.Degrees;
          if( longitudeRef == GPSLongitudeRef.West )
            degrees = -(int)longitude.Degrees;

          _Longitude = new Degree( degrees, ( int )longitude.Minutes, longitude.Seconds, Direction.East );

          _PreviouslyMapped = _PreviouslyMapped;
        }
        else
          _PreviouslyMapped = false;

        if( _ExifFile.Thumbnail != null )
        {
          _Bitmap = _ExifFile.Thumbnail.ToImage() as Bitmap;
          if( _Bitmap != null )
            _Icon = Icon.FromHandle( _Bitmap.GetHicon() );
        }
      }
      catch
      {
        //ignore
      }

      if( !TimeFromExif )
        _PhotoTime = fi.CreationTimeUtc;

      // Example: a photo taken at 10:00:00 with deltaT of -00:05:00 gets GPS time 09:55:00;
      // SetTimeDifference recomputes it the same way from the unchanged photo time.
      _GPSTime = _PhotoTime + deltaT;
    }

    public string FileName { get { return _FileName; } }
    public string FullFileName { get { return _FullFileName; } }
    public DateTime PhotoTime { get { return _PhotoTime; } }

    public DateTime GPSTime
    {
      get { return _GPSTime; }
      set { _GPSTime = value; }
    }

    public bool ShowOnMap
    {
      get { return _ShowOnMap; }
      set { _ShowOnMap = value; }
    }

    public bool HighLight
    {
      get { return _HighLight; }
      set { _HighLight = value; }
    }

    public void SetTimeDifference( TimeSpan deltaT )
    {
      _GPSTime = _PhotoTime + deltaT;
    }

    public bool PreviouslyMapped { get { return _PreviouslyMapped; } }

    public Degree Longitude
    {
      get { return _Longitude; }
      set
      {
        _Longitude = value;

        // Without loaded metadata only the in-memory value changes; otherwise absolute degrees,
        // minutes and seconds plus a hemisphere reference are written, reaching disk only on Save
        // or SaveAs.
        if( _ExifFile != null )
        {
          _ExifFile.Properties[ ExifTag.GPSLongitude ] = new GPSLatitudeLongitude( ExifTag.GPSLongitude,
            (float)Math.Abs( _Longitude.Degrees ), (float)_Longitude.Minutes, (float)_Longitude.Seconds );

          _ExifFile.Properties[ ExifTag.GPSLongitudeRef ] = new ExifEnumProperty<GPSLongitudeRef>( ExifTag.GPSLongitudeRef,
            Math.Sign( _Longitude.Degrees ) > 0 ? GPSLongitudeRef.East : GPSLongitudeRef.West );

        }
      }
    }

    public Degree Latitude
    {
      get { return _Latitude; }
      set
      {
        _Latitude = value;

        if( _ExifFile != null )
        {
          _ExifFile.Properties[ ExifTag.GPSLatitude ] = new GPSLatitudeLongitude( ExifTag.GPSLatitude,
            (float)Math.Abs( _Latitude.Degrees ), (float)_Latitude.Minutes, (float)_Latitude.Seconds );

          _ExifFile.Properties[ ExifTag.GPSLatitudeRef ] = new ExifEnumProperty<GPSLatitudeRef>( ExifTag.GPSLatitudeRef,
            Math.Sign( _Latitude.Degrees ) > 0 ? GPSLatitudeRef.North : GPSLatitudeRef.South );

        }
      }
    }

    public System.Drawing.Bitmap Bitmap { get { return _Bitmap; } }
    public System.Drawing.Icon Icon { get { return _Icon; } }

    /// <summary>
    /// Small and Medium scale the thumbnail, else the icon, else a square default, so the longer
    /// side becomes 25 or 64 pixels and the other is truncated: a 160x120 thumbnail gives 25x18 or
    /// 64x48. Large returns the unscaled size, or 128x128 without an image; other values throw.
    /// </summary>
    public System.Drawing.Size GetSize( PhotoSize ps )
    {
      switch( ps )
      {
        case PhotoSize.Small:
          Size sz1 = new Size( 25, 25 );
          if( _Bitmap != null )
            sz1 = Bitmap.Size;
          else if( _Icon != null )
            sz1 = _Icon.Size;

          int maxDim1 = (sz1.Width > sz1.Height) ? sz1.Width : sz1.Height;

          double factor1 = 25.0d / maxDim1;

          return new Size( ( int )( sz1.Width * factor1 ), ( int )( sz1.Height * factor1 ) );

        case PhotoSize.Medium:
          Size sz2 = new Size( 64, 64 );
          if( _Bitmap != null )
            sz2 = Bitmap.Size;
          else if( _Icon != null )
            sz2 = _Icon.Size;

          int maxDim2 = ( sz2.Width > sz2.Height ) ? sz2.Width : sz2.Height;

          double factor2 = 64.0d / maxDim2;

          return new Size( ( int )( sz2.Width * factor2 ), ( int )( sz2.Height * factor2 ) );

        case PhotoSize.Large:
          if( _Bitmap != null )
            return _Bitmap.Size;
          else if( _Icon != null )
            return _Icon.Size;
          return new Size( 128, 128 );
      }
      throw new ArgumentException();
    }

    int _XPixels, _YPixels;
    public int XPixels
    {
      get { return _XPixels; }
      set { _XPixels = value; }
    }
    public int YPixels
    {
      get { return _YPixels; }
      set { _YPixels = value; }
    }

    /// <summary>
    /// Tests against the rectangle whose top-left is XPixels, YPixels and whose size GetSize gives
    /// for ps, with every edge inclusive; photos hidden from the map never match.
    /// </summary>
    public bool MatchesMapCoordinates( int x, int y, PhotoSize ps )
    {
      if( !_ShowOnMap )
        return false;

      if( x < _XPixels )
        return false;

      if( y < _YPixels )
        return false;

      Size sz = GetSize( ps );

      if( x > _XPixels + sz.Width )
        return false;

      if( y > _YPixels + sz.Height )
        return false;

      return true;
    }

    /// <summary>
    /// The name without extension, used to fill AskOverwriteDialog's prompt.
    /// </summary>
    public override string ToString()
    {
      return _FileName;
    }

    public void Save()
    {
      SaveAs( _FullFileName );
    }

    /// <summary>
    /// After the metadata is written, the file's last-write and creation times are set to the GPS
    /// time, which the constructor falls back to when no EXIF time exists.
    /// </summary>
    public void SaveAs( string fileName )
    {
      // The metadata could not be read in the constructor, so there is nothing to write into.
      if( _ExifFile == null )
        throw new ApplicationException( "The photo holds no metadata that can be written!" );

      _ExifFile.Save( fileName, false );

      FileInfo fi = new FileInfo( fileName );
      fi.LastWriteTimeUtc = _GPSTime;
      if( fi.CreationTimeUtc != _GPSTime )
        fi.CreationTimeUtc = _GPSTime;
    }
  }
}
