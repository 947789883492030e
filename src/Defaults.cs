using System;
using System.IO;

namespace GPX
{
  /// <summary>
  /// Where the program keeps its files: a folder GPX under the user's local application data.
  /// Each folder is made when asked for.
  /// </summary>
  public static class Defaults
  {
    private static string ApplicationFolder
    {
      get
      {
        return Directory.CreateDirectory(Path.Combine(
          Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GPX")).FullName;
      }
    }

    /// <summary>The map tile cache.</summary>
    public static string GMapsFileCacheLocation
    {
      get { return Directory.CreateDirectory(Path.Combine(ApplicationFolder, "GMapsCache")).FullName; }
    }

    /// <summary>The map picture that GMapDialog saves and the track view shows.</summary>
    public static string TrackControl_BitmapPath
    {
      get { return Path.Combine(ApplicationFolder, "TrackControl.bmp"); }
    }
  }
}
