using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GPX;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GPX.Tests
{
  /// <summary>
  /// Reaches the dialogs' controls, answers their message boxes and keeps the program's files in
  /// a folder of the test run's own.
  /// </summary>
  static class TestUi
  {
    static TestUi()
    {
      string folder = Path.Combine(Path.GetTempPath(), "gpx-tests-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(folder);
      // Mono takes LocalApplicationData from XDG_DATA_HOME; Defaults puts its files there.
      Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
    }

    public static void UseOwnDataFolder()
    {
    }

    public static T Get<T>(object form, string name)
    {
      return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    public static void Click(object form, string buttonName)
    {
      Get<Button>(form, buttonName).PerformClick();
    }

    /// <summary>
    /// Runs action while a timer closes every message box that opens, and returns their texts.
    /// </summary>
    public static List<string> AnswerMessageBoxes(Action action)
    {
      List<string> texts = new List<string>();
      Timer timer = new Timer { Interval = 100 };
      timer.Tick += delegate
      {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
        {
          if (f.GetType().Name != "MessageBoxForm")
            continue;
          texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
          f.Close();
        }
      };
      timer.Start();
      try { action(); }
      finally { timer.Dispose(); }
      return texts;
    }

    /// <summary>A segment of the given points, seconds counted from 2026-08-01 10:00 UTC.</summary>
    public static TrackSegment Segment(params double[][] points)
    {
      TrackSegment segment = new TrackSegment();
      DateTime start = new DateTime(2026, 8, 1, 10, 0, 0, DateTimeKind.Utc);
      foreach (double[] p in points)
        segment.AddWayPoint((decimal)p[0], (decimal)p[1], (decimal)p[2], start.AddSeconds(p[3]));
      return segment;
    }
  }
}
