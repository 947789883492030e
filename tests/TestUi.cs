using System;
using System.Collections.Generic;
using System.Drawing;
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

    /// <summary>Calling it runs the static constructor, before the test reaches Defaults.</summary>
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
    /// Runs action while a timer hands each form of type T that opens to answer, which must close
    /// it; returns how many were answered.
    /// </summary>
    public static int AnswerForms<T>(Action action, Action<T> answer) where T : Form
    {
      return AnswerForms(f => f is T, f => answer((T)f), action);
    }

    /// <summary>
    /// Runs action while a timer closes every message box that opens, and returns their texts.
    /// </summary>
    public static List<string> AnswerMessageBoxes(Action action)
    {
      List<string> texts = new List<string>();
      AnswerForms(f => f.GetType().Name == "MessageBoxForm", f =>
      {
        texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
        f.Close();
      }, action);
      return texts;
    }

    static int AnswerForms(Func<Form, bool> match, Action<Form> answer, Action action)
    {
      int answered = 0;
      Timer timer = new Timer { Interval = 100 };
      timer.Tick += delegate
      {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
        {
          if (f.Visible && match(f))
          {
            answered++;
            answer(f);
          }
        }
      };
      timer.Start();
      try { action(); }
      finally { timer.Dispose(); }
      return answered;
    }

    /// <summary>The form of type T that is open.</summary>
    public static T Open<T>() where T : Form
    {
      return Application.OpenForms.OfType<T>().Single();
    }

    /// <summary>What the control paints.</summary>
    public static Bitmap Render(Control control)
    {
      Bitmap bitmap = new Bitmap(control.Width, control.Height);
      control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
      return bitmap;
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
