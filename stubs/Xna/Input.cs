// Stand-in for XNA 3.1's input: player one's pad and the keyboard are read from standard input
// (Controls); the other three pads send nothing.
using System;
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState { Released, Pressed }

    public enum Keys { A, J, Up, Down }

    public enum Buttons
    {
        Start, A, B, X,
        DPadUp, DPadDown, DPadLeft, DPadRight,
        LeftTrigger, RightTrigger,
        LeftThumbstickUp, LeftThumbstickDown, LeftThumbstickLeft, LeftThumbstickRight,
        RightThumbstickUp, RightThumbstickDown, RightThumbstickLeft, RightThumbstickRight,
    }

    // One line of standard input is one step: an optional count N (default 1), then the names held
    // down during those N frames: Buttons names for player one's pad, Keys.<name> for the keyboard.
    internal static class Controls
    {
        internal static HashSet<Buttons> Pad = new HashSet<Buttons>();
        internal static HashSet<Keys> Keyboard = new HashSet<Keys>();

        internal static int Read(string line)
        {
            string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int frames = 1;
            int first = words.Length > 0 && int.TryParse(words[0], out frames) ? 1 : 0;
            if (first == 0)
                frames = 1;
            Pad = new HashSet<Buttons>();
            Keyboard = new HashSet<Keys>();
            for (int i = first; i < words.Length; i++)
            {
                Buttons button;
                Keys key;
                if (words[i].StartsWith("Keys.") && Enum.TryParse(words[i].Substring(5), out key) && Enum.IsDefined(key))
                    Keyboard.Add(key);
                else if (Enum.TryParse(words[i], out button) && Enum.IsDefined(button))
                    Pad.Add(button);
                else
                    Console.WriteLine("unknown input, skipped: " + words[i]);
            }
            return frames;
        }
    }

    public struct GamePadButtons
    {
        public ButtonState Start, A, B, X;
    }

    public struct GamePadDPad
    {
        public ButtonState Up, Down, Left, Right;
    }

    public struct GamePadThumbSticks
    {
        public Vector2 Left, Right;
    }

    public struct GamePadTriggers
    {
        public float Left, Right;
    }

    public struct GamePadState
    {
        public GamePadButtons Buttons;
        public GamePadDPad DPad;
        public GamePadThumbSticks ThumbSticks;
        public GamePadTriggers Triggers;
    }

    public static class GamePad
    {
        /// <summary>
        /// Triggers read only 0 or 1, and each stick axis only -1, 0 or 1, with up and right
        /// positive and opposite directions cancelling. A real pad gives values in between.
        /// </summary>
        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            GamePadState state = new GamePadState();
            if (playerIndex != PlayerIndex.One)
                return state;
            HashSet<Buttons> held = Controls.Pad;
            state.Buttons.Start = Pressed(held, Buttons.Start);
            state.Buttons.A = Pressed(held, Buttons.A);
            state.Buttons.B = Pressed(held, Buttons.B);
            state.Buttons.X = Pressed(held, Buttons.X);
            state.DPad.Up = Pressed(held, Buttons.DPadUp);
            state.DPad.Down = Pressed(held, Buttons.DPadDown);
            state.DPad.Left = Pressed(held, Buttons.DPadLeft);
            state.DPad.Right = Pressed(held, Buttons.DPadRight);
            state.Triggers.Left = held.Contains(Buttons.LeftTrigger) ? 1 : 0;
            state.Triggers.Right = held.Contains(Buttons.RightTrigger) ? 1 : 0;
            state.ThumbSticks.Left = Stick(held, Buttons.LeftThumbstickUp, Buttons.LeftThumbstickDown, Buttons.LeftThumbstickLeft, Buttons.LeftThumbstickRight);
            state.ThumbSticks.Right = Stick(held, Buttons.RightThumbstickUp, Buttons.RightThumbstickDown, Buttons.RightThumbstickLeft, Buttons.RightThumbstickRight);
            return state;
        }

        static ButtonState Pressed(HashSet<Buttons> held, Buttons button)
        {
            return held.Contains(button) ? ButtonState.Pressed : ButtonState.Released;
        }

        static Vector2 Stick(HashSet<Buttons> held, Buttons up, Buttons down, Buttons left, Buttons right)
        {
            return new Vector2(
                (held.Contains(right) ? 1 : 0) - (held.Contains(left) ? 1 : 0),
                (held.Contains(up) ? 1 : 0) - (held.Contains(down) ? 1 : 0));
        }
    }

    public struct KeyboardState
    {
        /// <summary>
        /// This reads the keys held now, not those held when GetState was called, so a stored state
        /// changes with the next input line. XNA's state is a snapshot.
        /// </summary>
        public bool IsKeyDown(Keys key)
        {
            return Controls.Keyboard.Contains(key);
        }
    }

    public static class Keyboard
    {
        public static KeyboardState GetState()
        {
            return new KeyboardState();
        }
    }
}
