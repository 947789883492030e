using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using TagLib;
using TagLib.IFD;
using TagLib.IFD.Entries;

namespace GPX.Tests
{
  /// <summary>
  /// Makes small JPEG files for the tests: a 320x240 picture with the EXIF entries that the test
  /// writes, and a 160x120 EXIF thumbnail with them.
  /// </summary>
  static class TestPhotos
  {
    public const ushort DateTime = 0x0132, DateTimeOriginal = 0x9003, DateTimeDigitized = 0x9004;

    static readonly string Folder = Directory.CreateDirectory(
      Path.Combine(Path.GetTempPath(), "gpx-photos-" + Guid.NewGuid().ToString("N"))).FullName;

    static byte[] Jpeg(int width, int height)
    {
      using (Bitmap bitmap = new Bitmap(width, height))
      using (MemoryStream stream = new MemoryStream())
      {
        using (Graphics g = Graphics.FromImage(bitmap))
          g.Clear(Color.SteelBlue);
        bitmap.Save(stream, ImageFormat.Jpeg);
        return stream.ToArray();
      }
    }

    /// <summary>A JPEG without EXIF where exif is null.</summary>
    public static string Make(Action<IFDTag> exif)
    {
      string file = Path.Combine(Folder, Guid.NewGuid().ToString("N") + ".jpg");
      System.IO.File.WriteAllBytes(file, Jpeg(320, 240));
      if (exif == null)
        return file;
      using (TagLib.Jpeg.File jpeg = new TagLib.Jpeg.File(file))
      {
        IFDTag tag = (IFDTag)jpeg.GetTag(TagTypes.TiffIFD, true);
        // The thumbnail's offset and length entries, as a camera writes them.
        byte[] thumbnail = Jpeg(160, 120);
        tag.Structure.SetEntry(1, new ThumbnailDataIFDEntry(0x0201, thumbnail));
        tag.Structure.SetEntry(1, new LongIFDEntry(0x0202, (uint)thumbnail.Length));
        exif(tag);
        jpeg.Save();
      }
      return file;
    }

    public static void SetCoordinate(IFDTag tag, ushort refTag, string hemisphere, uint degrees, uint minutes, double seconds)
    {
      tag.GPSIFD.SetEntry(0, new RationalArrayIFDEntry((ushort)(refTag + 1), new[] {
        new Rational(degrees, 1), new Rational(minutes, 1), new Rational((uint)(seconds * 100), 100) }));
      tag.GPSIFD.SetStringValue(0, refTag, hemisphere);
    }
  }
}
