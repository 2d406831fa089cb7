using System;
using System.Windows.Forms;
using Microsoft.Xna.Framework;

namespace TIEFormation
{
	/// <summary>
	///  Main program entry points, especially static ones
	/// <summary>
    static class Program
    {
        private static ScreenSaver screenSaver;

		/// <summary>
		///  Main method
		/// </summary>
        static void Main(string[] arguments)
        {
            // use .NET style logic for arguments
            if (arguments.Length == 1 && arguments[0].StartsWith("/c"))
            {
                // configure screen saver
                Application.Run(new SettingsForm());
            }
            else if (arguments.Length == 2 && arguments[0].Equals("/p"))
            {
                // run screen saver in preview mode (160x120)
                IntPtr previewWindowHandle;

                // get the native window handle
                previewWindowHandle = new IntPtr(long.Parse(arguments[1]));
                // GetWindowRect fills left, top, right, bottom, so width = right - left and height
                // = bottom - top.
                int[] windowRect = new int[4];
                GetWindowRect(previewWindowHandle, windowRect);

                // spawn XNA screen saver
                using (screenSaver = new ScreenSaver(true, windowRect[2] - windowRect[0], windowRect[3] - windowRect[1]))
                {
                    // embed the XNA window into the Win32 window --> Make XNA a child window of the window specified in the /p command line argument.
                    //  --> make direct x / xna take the given window handle as parent for the game area
                    SetParent(screenSaver.Window.Handle, previewWindowHandle);

                    // start screen saver
                    screenSaver.Run();
                }
            }
            else
            {
                // run screen saver
                using (screenSaver = new ScreenSaver())
                {
                    screenSaver.Run();
                }
            }
        }

        // Win32: Gets the coordinates of a window's upper-left and lower-right corners.
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetWindowRect(IntPtr hWnd, int[] lpRect); 

        // Win32: Changes the parent window of the specified child window.
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndParent); 
    }
}
