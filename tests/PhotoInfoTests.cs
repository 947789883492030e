/*
 * Builds small JPEGs with chosen EXIF entries through TestPhotos and reads them back through
 * PhotoInfo. The tests cover where the photo time comes from, how GPS coordinates and the
 * thumbnail size are read, how Save and SaveAs write a position, how clicks hit the drawn
 * thumbnail, and what AskOverwriteDialog returns. GPS time is always the photo time plus the
 * offset given to the constructor.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static GPX.Tests.TestUi;

namespace GPX.Tests
{
  public class PhotoInfoTests
  {
    /// <summary>
    /// 2 min 30 s, so a 10:00 photo time gives GPS time 10:02:30.
    /// </summary>
    static readonly TimeSpan Offset = new TimeSpan(0, 2, 30);
    /// <summary>
    /// One hour apart each, so every time source can be told apart in the asserts.
    /// </summary>
    static readonly DateTime Original = new DateTime(2026, 8, 1, 10, 0, 0);
    static readonly DateTime Digitized = new DateTime(2026, 8, 1, 11, 0, 0);
    static readonly DateTime Changed = new DateTime(2026, 8, 1, 12, 0, 0);

    /// <summary>
    /// Writes 48° 8' 30.5" N and 11° 34' 12" W. SetCoordinate puts the hemisphere in tag 1 or 3 and
    /// the values in the next tag, 2 or 4.
    /// </summary>
    static string Mapped()
    {
      return TestPhotos.Make(tag =>
      {
        tag.ExifIFD.SetDateTimeValue(0, TestPhotos.DateTimeOriginal, Original);
        TestPhotos.SetCoordinate(tag, 1, "N", 48, 8, 30.5);
        TestPhotos.SetCoordinate(tag, 3, "W", 11, 34, 12);
      });
    }

    [Fact]
    public void PhotoTimeComesFromTheFirstDateTheFileHolds()
    {
      // The expected priority is DateTimeOriginal, then DateTimeDigitized, then DateTime, then the
      // file's UTC creation time.
      string all = TestPhotos.Make(tag =>
      {
        tag.ExifIFD.SetDateTimeValue(0, TestPhotos.DateTimeOriginal, Original);
        tag.ExifIFD.SetDateTimeValue(0, TestPhotos.DateTimeDigitized, Digitized);
        tag.Structure.SetDateTimeValue(0, TestPhotos.DateTime, Changed);
      });
      string digitized = TestPhotos.Make(tag =>
      {
        tag.ExifIFD.SetDateTimeValue(0, TestPhotos.DateTimeDigitized, Digitized);
        tag.Structure.SetDateTimeValue(0, TestPhotos.DateTime, Changed);
      });
      string changed = TestPhotos.Make(tag => tag.Structure.SetDateTimeValue(0, TestPhotos.DateTime, Changed));
      string none = TestPhotos.Make(null);
      // ChangeExtension only builds a new name next to the made JPEG; WriteAllText then creates a
      // text file under that .jpg name.
      string noJpeg = Path.ChangeExtension(TestPhotos.Make(null), ".txt.jpg");
      File.WriteAllText(noJpeg, "no picture");

      PhotoInfo photo = new PhotoInfo(all, Offset);
      Assert.Equal(Original, photo.PhotoTime);
      Assert.Equal(Original + Offset, photo.GPSTime);
      Assert.Equal(Digitized, new PhotoInfo(digitized, Offset).PhotoTime);
      Assert.Equal(Changed, new PhotoInfo(changed, Offset).PhotoTime);
      Assert.Equal(new FileInfo(none).CreationTimeUtc, new PhotoInfo(none, Offset).PhotoTime);
      Assert.Equal(new FileInfo(noJpeg).CreationTimeUtc, new PhotoInfo(noJpeg, Offset).PhotoTime);
      // A file that does not exist is rejected in the constructor with ApplicationException.
      Assert.Throws<ApplicationException>(() => new PhotoInfo(none + ".missing", Offset));
    }

    [Fact]
    public void CoordinatesAndThumbnailComeFromTheFile()
    {
      PhotoInfo photo = new PhotoInfo(Mapped(), Offset);

      Assert.True(photo.PreviouslyMapped);
      Assert.Equal(new[] { 48, 8 }, new[] { photo.Latitude.Degrees, photo.Latitude.Minutes });
      // Seconds are stored as a rational over 100, so 30.5 is held exactly as 3050/100.
      Assert.Equal(30.5, photo.Latitude.Seconds, 3);
      // West makes the degrees negative, while minutes and seconds stay positive.
      Assert.Equal(new[] { -11, 34 }, new[] { photo.Longitude.Degrees, photo.Longitude.Minutes });
      Assert.Equal(12, photo.Longitude.Seconds, 3);
      // Sizes come from the 160x120 EXIF thumbnail: Large is that size, and Medium and Small keep
      // 4:3 at 64x48 and 25x18.
      Assert.Equal(new Size(25, 18), photo.GetSize(PhotoSize.Small));
      Assert.Equal(new Size(64, 48), photo.GetSize(PhotoSize.Medium));
      Assert.Equal(new Size(160, 120), photo.GetSize(PhotoSize.Large));

      string latitudeOnly = TestPhotos.Make(tag => TestPhotos.SetCoordinate(tag, 1, "S", 45, 0, 0));
      // A latitude alone does not count as previously mapped.
      Assert.False(new PhotoInfo(latitudeOnly, Offset).PreviouslyMapped);
    }

    static void SetPosition(PhotoInfo photo)
    {
      photo.Latitude = new Degree(-45, 30, 0, Direction.North);
      photo.Longitude = new Degree(11, 15, 0, Direction.East);
    }

    static void AssertPosition(string file)
    {
      PhotoInfo read = new PhotoInfo(file, TimeSpan.Zero);
      Assert.True(read.PreviouslyMapped);
      Assert.Equal(new[] { -45, 30, 11, 15 },
        new[] { read.Latitude.Degrees, read.Latitude.Minutes, read.Longitude.Degrees, read.Longitude.Minutes });
      // The main picture is still 320x240 after writing, so the image data survived.
      using (Image picture = Image.FromFile(file))
        Assert.Equal(new Size(320, 240), picture.Size);
    }

    [Fact]
    public void SaveWritesThePositionIntoThePhoto()
    {
      string file = Mapped();
      PhotoInfo photo = new PhotoInfo(file, Offset);
      SetPosition(photo);
      photo.Save();

      AssertPosition(file);
      Assert.Equal(Original, new PhotoInfo(file, Offset).PhotoTime);
      // Save sets the file's last write time to the GPS time, 10:02:30 here.
      Assert.Equal(photo.GPSTime, new FileInfo(file).LastWriteTimeUtc);

      // A photo without EXIF gets its first GPS entries.
      string bare = TestPhotos.Make(null);
      PhotoInfo barePhoto = new PhotoInfo(bare, Offset);
      Assert.False(barePhoto.PreviouslyMapped);
      SetPosition(barePhoto);
      barePhoto.Save();
      AssertPosition(bare);

      // A file whose metadata could not be read says so.
      string noJpeg = Path.ChangeExtension(TestPhotos.Make(null), ".txt.jpg");
      File.WriteAllText(noJpeg, "no picture");
      PhotoInfo noJpegPhoto = new PhotoInfo(noJpeg, Offset);
      SetPosition(noJpegPhoto);
      Assert.Throws<ApplicationException>(() => noJpegPhoto.Save());
    }

    [Fact]
    public void SaveAsLeavesTheFirstFileAsItWas()
    {
      string file = Mapped();
      byte[] before = File.ReadAllBytes(file);
      // The copy sits next to the original with ".copy.jpg" in place of ".jpg".
      string other = Path.ChangeExtension(file, ".copy.jpg");
      PhotoInfo photo = new PhotoInfo(file, Offset);
      SetPosition(photo);
      photo.SaveAs(other);

      Assert.Equal(before, File.ReadAllBytes(file));
      AssertPosition(other);
    }

    [Fact]
    public void MatchesMapCoordinatesHitsTheDrawnThumbnailOnly()
    {
      PhotoInfo photo = new PhotoInfo(Mapped(), Offset);
      photo.XPixels = 100;
      photo.YPixels = 50;
      // A photo not shown on the map matches no point.
      Assert.False(photo.MatchesMapCoordinates(110, 60, PhotoSize.Medium));

      photo.ShowOnMap = true;
      Assert.True(photo.MatchesMapCoordinates(100, 50, PhotoSize.Medium));
      // A Medium thumbnail drawn at (100, 50) covers x 100..164 and y 50..98, with both far edges
      // included (100 + 64, 50 + 48).
      Assert.True(photo.MatchesMapCoordinates(164, 98, PhotoSize.Medium));
      // One pixel past each edge misses: x 165 on the right, y 99 at the bottom, x 99 on the left.
      Assert.False(photo.MatchesMapCoordinates(165, 60, PhotoSize.Medium));
      Assert.False(photo.MatchesMapCoordinates(110, 99, PhotoSize.Medium));
      Assert.False(photo.MatchesMapCoordinates(99, 60, PhotoSize.Medium));
    }

    [Fact]
    public void AskOverwriteDialogNamesThePhotoAndReturnsTheAnswer()
    {
      string file = Mapped();
      foreach (string button in new[] { "btnYes", "btnNo" })
      {
        // A new dialog is needed on each pass, because clicking a button disposes it.
        AskOverwriteDialog dialog = new AskOverwriteDialog { PhotoInfo = new PhotoInfo(file, Offset) };
        dialog.Show();
        Assert.Contains("The photo " + Path.GetFileNameWithoutExtension(file) + " already", Get<Label>(dialog, "label1").Text);
        // chkNotAgain starts checked, which makes ApplyForAll true; unchecking it turns it off.
        Assert.True(dialog.ApplyForAll);
        Get<CheckBox>(dialog, "chkNotAgain").Checked = false;
        Assert.False(dialog.ApplyForAll);
        Click(dialog, button);
        Assert.Equal(button == "btnYes" ? DialogResult.Yes : DialogResult.No, dialog.DialogResult);
        Assert.True(dialog.IsDisposed);
      }
    }
  }
}
