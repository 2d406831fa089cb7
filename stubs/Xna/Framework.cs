// Stand-in for XNA Framework 3.1 (a renderer, a graphics device and a game loop), which no
// package registry serves. It holds only the types and members that TIE Formation calls: the
// game loop runs for real in a Windows Forms window, and nothing is drawn.

#region using statements

using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace Microsoft.Xna.Framework
{
    /// <summary>
    ///  Game loop: a window, a graphics device, then Update and Draw at a fixed time step
    /// </summary>
    public class Game : IDisposable
    {
        #region Instance variables

        // time between two Update calls (1/60 s)
        private static readonly TimeSpan TargetElapsedTime = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60);

        internal GraphicsDeviceManager graphicsDeviceManager; // set by the manager made for this game
        private bool exiting; // set by Exit, ends Run

        #endregion

        /// <summary>
        ///  Create the game and its window
        /// </summary>
        public Game()
        {
            // the window is made now, so its handle can be read before Run
            Window = new GameWindow();
            Content = new ContentManager();
        }

        /// <summary>
        ///  Content loader
        /// </summary>
        public ContentManager Content { get; private set; }

        /// <summary>
        ///  Game window
        /// </summary>
        public GameWindow Window { get; private set; }

        /// <summary>
        ///  Graphics device of the game's graphics device manager
        /// </summary>
        public GraphicsDevice GraphicsDevice
        {
            get { return graphicsDeviceManager.GraphicsDevice; }
        }

        /// <summary>
        ///  Make the device, initialize, then run Update and Draw until Exit
        /// </summary>
        public void Run()
        {
            // the device sizes the window to its back buffer
            graphicsDeviceManager.CreateDevice(Window.Form);

            // show the window and read its keyboard and mouse
            Window.Form.Show();
            Keyboard.Watch(Window.Form);
            Mouse.Watch(Window.Form);

            // initialize (loads content), then size the window to the back buffer the game prefers
            Initialize();
            if (!graphicsDeviceManager.IsFullScreen)
                Window.Form.ClientSize = new Size(graphicsDeviceManager.PreferredBackBufferWidth, graphicsDeviceManager.PreferredBackBufferHeight);

            // update and draw at the fixed step, with the time from a real clock
            Stopwatch clock = Stopwatch.StartNew();
            TimeSpan nextUpdate = TimeSpan.Zero;
            while (!exiting && !Window.Form.IsDisposed)
            {
                // pump the window's messages
                Application.DoEvents();

                // wait for the next step
                TimeSpan wait = nextUpdate - clock.Elapsed;
                if (wait > TimeSpan.Zero)
                {
                    Thread.Sleep(wait);
                    continue;
                }
                nextUpdate += TargetElapsedTime;

                // one step
                GameTime gameTime = new GameTime(clock.Elapsed);
                Update(gameTime);
                Draw(gameTime);
            }
        }

        /// <summary>
        ///  End the game loop
        /// </summary>
        public void Exit()
        {
            exiting = true;
        }

        /// <summary>
        ///  Initialize the game: loads content
        /// </summary>
        protected virtual void Initialize()
        {
            LoadContent();
        }

        /// <summary>
        ///  Load content
        /// </summary>
        protected virtual void LoadContent()
        {
        }

        /// <summary>
        ///  Update the game
        /// </summary>
        protected virtual void Update(GameTime gameTime)
        {
        }

        /// <summary>
        ///  Draw the game
        /// </summary>
        protected virtual void Draw(GameTime gameTime)
        {
        }

        /// <summary>
        ///  Close the window
        /// </summary>
        public void Dispose()
        {
            Window.Form.Dispose();
        }
    }

    /// <summary>
    ///  Game window: a Windows Forms form without a border
    /// </summary>
    public class GameWindow
    {
        // the form
        internal readonly Form Form = new Form();

        // make the form's window, without a border, placed where the device puts it
        internal GameWindow()
        {
            Form.FormBorderStyle = FormBorderStyle.None;
            Form.StartPosition = FormStartPosition.Manual;
            Handle = Form.Handle;
        }

        /// <summary>
        ///  Native window handle, as made (it stays when the window is gone)
        /// </summary>
        public IntPtr Handle { get; private set; }
    }

    /// <summary>
    ///  Time of one game loop step
    /// </summary>
    public class GameTime
    {
        // create with the time since the game loop started
        internal GameTime(TimeSpan totalGameTime)
        {
            TotalGameTime = totalGameTime;
        }

        /// <summary>
        ///  Time since the game loop started
        /// </summary>
        public TimeSpan TotalGameTime { get; private set; }
    }

    /// <summary>
    ///  Makes the graphics device of a game and sizes its window
    /// </summary>
    public class GraphicsDeviceManager
    {
        /// <summary>
        ///  Create the manager of a game's graphics device
        /// </summary>
        public GraphicsDeviceManager(Game game)
        {
            // the game takes its device from this manager
            game.graphicsDeviceManager = this;
            PreferredBackBufferWidth = 800;
            PreferredBackBufferHeight = 600;
        }

        /// <summary>
        ///  Raised before a full screen device is made, to change its presentation parameters
        /// </summary>
        public event EventHandler<PreparingDeviceSettingsEventArgs> PreparingDeviceSettings;

        public bool SynchronizeWithVerticalRetrace { get; set; }
        public bool IsFullScreen { get; set; }
        public int PreferredBackBufferWidth { get; set; }
        public int PreferredBackBufferHeight { get; set; }
        public GraphicsDevice GraphicsDevice { get; private set; }

        // make the device and size the window to it
        internal void CreateDevice(Form window)
        {
            // back buffer of the preferred size
            PresentationParameters presentationParameters = new PresentationParameters();
            presentationParameters.BackBufferWidth = PreferredBackBufferWidth;
            presentationParameters.BackBufferHeight = PreferredBackBufferHeight;

            if (IsFullScreen)
            {
                // let the game change the presentation parameters
                if (PreparingDeviceSettings != null)
                    PreparingDeviceSettings(this, new PreparingDeviceSettingsEventArgs(presentationParameters));

                // the window covers the screen
                window.Bounds = Screen.PrimaryScreen.Bounds;
            }
            else
                // the window's client area takes the back buffer size
                window.ClientSize = new Size(presentationParameters.BackBufferWidth, presentationParameters.BackBufferHeight);

            GraphicsDevice = new GraphicsDevice(presentationParameters);
        }
    }

    /// <summary>
    ///  Arguments of GraphicsDeviceManager.PreparingDeviceSettings
    /// </summary>
    public class PreparingDeviceSettingsEventArgs : EventArgs
    {
        // create with the presentation parameters to change
        internal PreparingDeviceSettingsEventArgs(PresentationParameters presentationParameters)
        {
            GraphicsDeviceInformation = new GraphicsDeviceInformation();
            GraphicsDeviceInformation.PresentationParameters = presentationParameters;
        }

        public GraphicsDeviceInformation GraphicsDeviceInformation { get; private set; }
    }

    /// <summary>
    ///  Settings of a graphics device to be made
    /// </summary>
    public class GraphicsDeviceInformation
    {
        public PresentationParameters PresentationParameters { get; set; }
    }
}
