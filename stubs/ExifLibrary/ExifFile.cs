// Stand-in for the ExifLibrary that PhotoInfo uses: reads and writes the EXIF entries of a JPEG
// file through TagLibSharp, which leaves the picture and the other metadata as they are.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using TagLib;
using TagLib.IFD;
using TagLib.IFD.Entries;

namespace ExifLibrary
{
  public class ExifFile
  {
    // EXIF tag numbers: IFD0, the Exif sub-IFD, the GPS sub-IFD and IFD1 (the thumbnail).
    const ushort DateTimeTag = 0x0132, DateTimeOriginalTag = 0x9003, DateTimeDigitizedTag = 0x9004;
    const ushort LatitudeRefTag = 1, LatitudeTag = 2, LongitudeRefTag = 3, LongitudeTag = 4;
    const ushort ThumbnailTag = 0x0201;

    readonly string _FileName;
    readonly IDictionary<ExifTag, ExifProperty> _Properties = new Dictionary<ExifTag, ExifProperty>();
    ExifThumbnail _Thumbnail;

    ExifFile(string fileName)
    {
      _FileName = fileName;
    }

    public IDictionary<ExifTag, ExifProperty> Properties { get { return _Properties; } }

    /// <summary>The embedded EXIF thumbnail, or null where the file has none.</summary>
    public ExifThumbnail Thumbnail { get { return _Thumbnail; } }

    /// <summary>Throws for a file that is no JPEG.</summary>
    public static ExifFile Read(string fileName)
    {
      ExifFile exif = new ExifFile(fileName);
      using (TagLib.Jpeg.File file = new TagLib.Jpeg.File(fileName))
      {
        IFDTag tag = file.GetTag(TagTypes.TiffIFD, false) as IFDTag;
        if (tag == null)
          return exif;

        exif.ReadDate(ExifTag.DateTimeOriginal, tag.ExifIFD, DateTimeOriginalTag);
        exif.ReadDate(ExifTag.DateTimeDigitized, tag.ExifIFD, DateTimeDigitizedTag);
        exif.ReadDate(ExifTag.DateTime, tag.Structure, DateTimeTag);

        IFDStructure gps = tag.GPSIFD;
        exif.ReadLatitudeLongitude(ExifTag.GPSLatitude, gps, LatitudeTag);
        exif.ReadLatitudeLongitude(ExifTag.GPSLongitude, gps, LongitudeTag);
        string latitudeRef = gps.GetStringValue(0, LatitudeRefTag);
        if (latitudeRef != null)
          exif._Properties[ExifTag.GPSLatitudeRef] = new ExifEnumProperty<GPSLatitudeRef>(ExifTag.GPSLatitudeRef,
            latitudeRef.StartsWith("S") ? GPSLatitudeRef.South : GPSLatitudeRef.North);
        string longitudeRef = gps.GetStringValue(0, LongitudeRefTag);
        if (longitudeRef != null)
          exif._Properties[ExifTag.GPSLongitudeRef] = new ExifEnumProperty<GPSLongitudeRef>(ExifTag.GPSLongitudeRef,
            longitudeRef.StartsWith("W") ? GPSLongitudeRef.West : GPSLongitudeRef.East);

        ThumbnailDataIFDEntry thumbnail = tag.Structure.Directories.Length > 1
          ? tag.Structure.GetEntry(1, ThumbnailTag) as ThumbnailDataIFDEntry : null;
        if (thumbnail != null)
          exif._Thumbnail = new ExifThumbnail(thumbnail.Data.Data);
      }
      return exif;
    }

    void ReadDate(ExifTag exifTag, IFDStructure structure, ushort tag)
    {
      DateTime? value = structure.GetDateTimeValue(0, tag);
      if (value.HasValue)
        _Properties[exifTag] = new ExifProperty(exifTag, value.Value);
    }

    void ReadLatitudeLongitude(ExifTag exifTag, IFDStructure gps, ushort tag)
    {
      RationalArrayIFDEntry entry = gps.GetEntry(0, tag) as RationalArrayIFDEntry;
      if (entry != null && entry.Values.Length == 3)
        _Properties[exifTag] = new GPSLatitudeLongitude(exifTag,
          (float)(double)entry.Values[0], (float)(double)entry.Values[1], (float)(double)entry.Values[2]);
    }

    /// <summary>
    /// Writes the GPS entries of Properties into the EXIF of fileName, first a copy of the read
    /// file where fileName is another file. The flag is taken for the caller's sake: the other
    /// entries are kept either way.
    /// </summary>
    public void Save(string fileName, bool keepOtherEntries)
    {
      if (Path.GetFullPath(fileName) != Path.GetFullPath(_FileName))
        System.IO.File.Copy(_FileName, fileName, true);

      using (TagLib.Jpeg.File file = new TagLib.Jpeg.File(fileName))
      {
        IFDStructure gps = ((IFDTag)file.GetTag(TagTypes.TiffIFD, true)).GPSIFD;
        WriteLatitudeLongitude(gps, ExifTag.GPSLatitude, LatitudeTag);
        WriteLatitudeLongitude(gps, ExifTag.GPSLongitude, LongitudeTag);
        ExifProperty property;
        if (_Properties.TryGetValue(ExifTag.GPSLatitudeRef, out property))
          gps.SetStringValue(0, LatitudeRefTag, (GPSLatitudeRef)property.Value == GPSLatitudeRef.South ? "S" : "N");
        if (_Properties.TryGetValue(ExifTag.GPSLongitudeRef, out property))
          gps.SetStringValue(0, LongitudeRefTag, (GPSLongitudeRef)property.Value == GPSLongitudeRef.West ? "W" : "E");
        file.Save();
      }
    }

    void WriteLatitudeLongitude(IFDStructure gps, ExifTag exifTag, ushort tag)
    {
      ExifProperty property;
      if (!_Properties.TryGetValue(exifTag, out property))
        return;
      GPSLatitudeLongitude value = (GPSLatitudeLongitude)property;
      gps.SetEntry(0, new RationalArrayIFDEntry(tag, new Rational[] {
        ToRational(value.Degrees), ToRational(value.Minutes), ToRational(value.Seconds) }));
    }

    static Rational ToRational(float value)
    {
      return new Rational((uint)Math.Round(value * 1000.0), 1000);
    }
  }

  /// <summary>The JPEG bytes of an embedded EXIF thumbnail.</summary>
  public class ExifThumbnail
  {
    readonly byte[] _Data;

    public ExifThumbnail(byte[] data)
    {
      _Data = data;
    }

    /// <summary>The stream stays open for as long as the image lives, as GDI+ needs.</summary>
    public Image ToImage()
    {
      return Image.FromStream(new MemoryStream(_Data));
    }
  }
}
