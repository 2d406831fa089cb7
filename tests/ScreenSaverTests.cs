using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Xna.Framework;
using Xunit;

// the tests share one display: one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TIEFormation.Tests
{
    /// <summary>
    ///  The screen saver, driven on the test's display with xdotool
    /// </summary>
    public class ScreenSaverTests
    {
        #region Helpers

        // start TIEFormation.exe with the given arguments, as a user would
        private static Process StartScreenSaver(string arguments)
        {
            return Process.Start(new ProcessStartInfo("mono", "TIEFormation.exe " + arguments)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false
            });
        }

        // run a command and return what it printed
        private static string Command(string fileName, string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process process = Process.Start(startInfo))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        // wait up to 20 s for a condition
        private static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
                Thread.Sleep(100);
            return condition();
        }

        // how a screen saver that should be running stands
        private static string Status(Process screenSaver)
        {
            return screenSaver.HasExited ? "exited with " + screenSaver.ExitCode : "running";
        }

        // the children of an X window: id and geometry
        private static Dictionary<string, string> Children(string window)
        {
            return Regex.Matches(Command("xwininfo", "-children -id " + window), @"^\s+(0x[0-9a-f]+) .*\)\s+(\S+)", RegexOptions.Multiline)
                .Cast<Match>().ToDictionary(match => match.Groups[1].Value, match => match.Groups[2].Value);
        }

        #endregion

        /// <summary>
        ///  Runs full screen, Space restarts the flight, a key press or a mouse move ends it
        /// </summary>
        [Fact]
        public void RunsFullScreenUntilInput()
        {
            string screen = Command("xdotool", "getdisplaygeometry").Trim().Replace(' ', 'x') + "+0+0";

            using (Process screenSaver = StartScreenSaver(""))
            {
                // its window covers the screen
                Assert.True(WaitFor(() => Command("xwininfo", "-root -tree").Contains(screen)), "no window covers " + screen + ", screen saver " + Status(screenSaver));
                Thread.Sleep(1000);

                // Space does not end it, another key does
                Command("xdotool", "key space");
                Assert.False(screenSaver.WaitForExit(2000), "Space ended the screen saver");
                Command("xdotool", "key a");
                Assert.True(screenSaver.WaitForExit(10000), "a key press did not end the screen saver");
                Assert.Equal(0, screenSaver.ExitCode);
            }

            using (Process screenSaver = StartScreenSaver("/s"))
            {
                // a mouse move ends it
                Assert.True(WaitFor(() => Command("xwininfo", "-root -tree").Contains(screen)), "no window covers " + screen + ", screen saver " + Status(screenSaver));
                Thread.Sleep(1000);
                Command("xdotool", "mousemove_relative 5 5");
                Assert.True(screenSaver.WaitForExit(10000), "a mouse move did not end the screen saver");
                Assert.Equal(0, screenSaver.ExitCode);
            }
        }

        /// <summary>
        ///  Screen saver that records the camera after each Update and exits after the second
        /// </summary>
        private class CameraRecorder : ScreenSaver
        {
            // camera distance and height: before the first Update, then after each
            public readonly List<float> Distances = new List<float>();
            public readonly List<float> Heights = new List<float>();

            protected override void Update(GameTime gameTime)
            {
                if (Distances.Count == 0)
                    Distances.Add(Field<float>("cameraDistance"));
                base.Update(gameTime);
                Distances.Add(Field<float>("cameraDistance"));
                Heights.Add(Field<Vector3>("cameraPosition").Y);
                if (Heights.Count == 2)
                    Exit();
            }

            // a private field of the screen saver
            private T Field<T>(string name)
            {
                return (T)typeof(ScreenSaver).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
            }
        }

        /// <summary>
        ///  The camera closes 1/50 of its gap to 3000 on every Update, at a height of 2525
        /// </summary>
        [Fact]
        public void CameraApproachesOneFiftiethOfTheGapEachUpdate()
        {
            using (CameraRecorder screenSaver = new CameraRecorder())
            {
                screenSaver.Run();

                Assert.Equal(new[] { 50000f, 49060f, 48138.8f }, screenSaver.Distances.ToArray());
                Assert.Equal(new[] { 2525f, 2525f }, screenSaver.Heights.ToArray());
            }
        }
    
        /// <summary>
        ///  The preview runs inside the host window at its size, ignores input and ends with it
        /// </summary>
        [Fact]
        public void PreviewRunsInsideTheHostWindowUntilItCloses()
        {
            using (Process host = Process.Start("xmessage", "-title preview-host -geometry 160x120+0+0 host"))
            {
                // the host window
                string window = null;
                Assert.True(WaitFor(() => (window = Regex.Match(Command("xwininfo", "-name preview-host"), @"Window id: (0x[0-9a-f]+)").Groups[1].Value) != ""));
                Dictionary<string, string> hostChildren = Children(window);

                using (Process screenSaver = StartScreenSaver("/p " + Convert.ToInt64(window, 16)))
                {
                    // the screen saver's window becomes a child of the host at its size
                    Assert.True(WaitFor(() => Children(window).Any(child => !hostChildren.ContainsKey(child.Key) && child.Value == "160x120+0+0")), "no child of the host at its size, screen saver " + Status(screenSaver));

                    // input over it does not end it
                    Command("xdotool", "mousemove 50 50 key a");
                    Assert.False(screenSaver.WaitForExit(2000), "input ended the preview");

                    // closing the host does
                    host.Kill();
                    Assert.True(screenSaver.WaitForExit(10000), "the preview outlived its host window");
                    Assert.Equal(0, screenSaver.ExitCode);
                }
            }
        }

        /// <summary>
        ///  /c opens the settings dialog, and Enter closes it
        /// </summary>
        [Fact]
        public void ConfigureOpensTheSettingsDialog()
        {
            using (Process screenSaver = StartScreenSaver("/c:1234"))
            {
                // the dialog, titled after the screen saver
                string window = null;
                Assert.True(WaitFor(() => (window = Command("xdotool", "search --name ^TIE.Formation$").Trim()) != ""), "no settings dialog, screen saver " + Status(screenSaver));

                // Enter closes it and the program ends
                Command("xdotool", "windowfocus --sync " + window + " key Return");
                Assert.True(screenSaver.WaitForExit(10000), "Enter did not close the settings dialog");
                Assert.Equal(0, screenSaver.ExitCode);
            }
        }
    }
}
