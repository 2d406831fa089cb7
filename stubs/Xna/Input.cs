// Stand-in for XNA Framework 3.1's input, which no package registry serves: it reads the game
// window's real keyboard and mouse through Windows Forms. There is no game pad here.

using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    ///  State of a button
    /// </summary>
    public enum ButtonState
    {
        Released,
        Pressed
    }

    /// <summary>
    ///  Keys, by their virtual key codes (other codes are kept as they are)
    /// </summary>
    public enum Keys
    {
        Space = 32
    }

    /// <summary>
    ///  Keys down at one moment
    /// </summary>
    public struct KeyboardState
    {
        // the keys down
        private readonly Keys[] pressedKeys;

        internal KeyboardState(Keys[] pressedKeys)
        {
            this.pressedKeys = pressedKeys;
        }

        public bool IsKeyDown(Keys key)
        {
            return GetPressedKeys().Contains(key);
        }

        public Keys[] GetPressedKeys()
        {
            return pressedKeys ?? new Keys[0];
        }
    }

    /// <summary>
    ///  Keyboard of the game window
    /// </summary>
    public static class Keyboard
    {
        private static readonly HashSet<Keys> heldKeys = new HashSet<Keys>(); // keys held down
        private static readonly HashSet<Keys> pressedKeys = new HashSet<Keys>(); // keys gone down since the last GetState

        // follow the keys of the game window
        internal static void Watch(Form window)
        {
            window.KeyDown += (sender, e) => { heldKeys.Add((Keys)e.KeyCode); pressedKeys.Add((Keys)e.KeyCode); };
            window.KeyUp += (sender, e) => heldKeys.Remove((Keys)e.KeyCode);
        }

        /// <summary>
        ///  The keys held down, and those pressed and let go since the last call
        /// </summary>
        public static KeyboardState GetState()
        {
            pressedKeys.UnionWith(heldKeys);
            KeyboardState state = new KeyboardState(pressedKeys.ToArray());
            pressedKeys.Clear();
            return state;
        }
    }

    /// <summary>
    ///  Mouse position, buttons and wheel at one moment
    /// </summary>
    public struct MouseState
    {
        public int X { get; internal set; }
        public int Y { get; internal set; }
        public int ScrollWheelValue { get; internal set; }
        public ButtonState LeftButton { get; internal set; }
        public ButtonState MiddleButton { get; internal set; }
        public ButtonState RightButton { get; internal set; }
        public ButtonState XButton1 { get; internal set; }
        public ButtonState XButton2 { get; internal set; }
    }

    /// <summary>
    ///  Mouse over the game window
    /// </summary>
    public static class Mouse
    {
        private static Form window; // game window
        private static int scrollWheelValue; // the wheel's total
        private static MouseButtons pressedButtons; // buttons gone down since the last GetState

        // follow the mouse of the game window
        internal static void Watch(Form gameWindow)
        {
            window = gameWindow;
            window.MouseWheel += (sender, e) => scrollWheelValue += e.Delta;
            window.MouseDown += (sender, e) => pressedButtons |= e.Button;
        }

        /// <summary>
        ///  The pointer's position relative to the window, the buttons down or pressed since the
        ///  last call, and the wheel's total
        /// </summary>
        public static MouseState GetState()
        {
            Point position = window.PointToClient(Control.MousePosition);
            MouseButtons buttons = Control.MouseButtons | pressedButtons;
            pressedButtons = MouseButtons.None;

            MouseState state = new MouseState();
            state.X = position.X;
            state.Y = position.Y;
            state.ScrollWheelValue = scrollWheelValue;
            state.LeftButton = StateOf(buttons, MouseButtons.Left);
            state.MiddleButton = StateOf(buttons, MouseButtons.Middle);
            state.RightButton = StateOf(buttons, MouseButtons.Right);
            state.XButton1 = StateOf(buttons, MouseButtons.XButton1);
            state.XButton2 = StateOf(buttons, MouseButtons.XButton2);
            return state;
        }

        // state of one button
        private static ButtonState StateOf(MouseButtons buttons, MouseButtons button)
        {
            return (buttons & button) != 0 ? ButtonState.Pressed : ButtonState.Released;
        }
    }

    /// <summary>
    ///  Buttons of a game pad
    /// </summary>
    public struct GamePadButtons
    {
        public ButtonState A { get; internal set; }
    }

    /// <summary>
    ///  State of a game pad
    /// </summary>
    public struct GamePadState
    {
        public GamePadButtons Buttons { get; internal set; }
    }

    /// <summary>
    ///  Game pads: none is connected here
    /// </summary>
    public static class GamePad
    {
        /// <summary>
        ///  The state of a pad that is not connected
        /// </summary>
        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            return new GamePadState();
        }
    }
}
