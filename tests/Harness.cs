// Test harness: runs the real Game1 with Run() and drives it through a virtual game controller
// made with the SDL2 that MonoGame ships; a GameComponent plays the script frame by frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RE_Attempt.Tests
{
    public enum Btn { A = 0, B = 1, Y = 3, Start = 6, DUp = 11, DDown = 12, DLeft = 13, DRight = 14 }
    public enum Axis { LeftX = 0, LeftY = 1, LeftTrigger = 4, RightTrigger = 5 }

    static class Sdl
    {
        const string Lib = "libSDL2-2.0.so.0";
        [DllImport(Lib)] public static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Lib)] public static extern IntPtr SDL_JoystickOpen(int index);
        [DllImport(Lib)] public static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Lib)] public static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
    }

    /// <summary>
    /// One run of the game. Each step is called once a frame, after Game1.Update, until it
    /// returns true; what a step sets on the pad is read by the game in the next frame.
    /// </summary>
    public class Play : GameComponent
    {
        public const short Up = short.MinValue, Down = short.MaxValue, Right = short.MaxValue;
        /// <summary>Turns (leftrightRot) that face -Z, +Z, -X and +X.</summary>
        public const float North = 0, South = MathHelper.Pi, West = MathHelper.PiOver2, East = -MathHelper.PiOver2;
        public new readonly Game1 Game;
        // One virtual pad for the whole test run: a game is never disposed, because MonoGame
        // 3.8.1 crashes when a second game starts after the first was disposed.
        static IntPtr pad;
        readonly Queue<Func<bool>> steps = new Queue<Func<bool>>();
        int frame, done;
        readonly int limit;

        /// <summary>A new game whose storage folder is a fresh temporary one unless keepSaves.</summary>
        public Play(bool keepSaves = false, int frames = 4000) : base(null)
        {
            if (!keepSaves || saveRoot == null)
                saveRoot = Path.Combine(Path.GetTempPath(), "re-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", saveRoot);
            Game = new Game1();
            Game.IsFixedTimeStep = false;
            Game.Components.Add(this);
            limit = frames;
        }
        static string saveRoot;
        public static string SaveFile { get { return Path.Combine(saveRoot, "RE", "RE"); } }

        public T Get<T>(string field) { return (T)Field(field).GetValue(Game); }
        public void Set(string field, object value) { Field(field).SetValue(Game, value); }
        static FieldInfo Field(string name)
        {
            return typeof(Game1).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        public Zombie[] Zombies { get { return Get<Zombie[]>("zombies"); } }
        public string[,] Bags { get { return Get<string[,]>("bags"); } }
        public int[,] Counts { get { return Get<int[,]>("count"); } }
        public Vector3 Pos { get { return Get<Vector3>("pos"); } }

        public Play Do(Action a) { steps.Enqueue(() => { a(); return true; }); return this; }
        public Play Until(Func<bool> cond) { steps.Enqueue(cond); return this; }
        public Play Wait(int frames) { int left = frames; steps.Enqueue(() => left-- <= 0); return this; }
        static void SetButton(Btn b, bool down) { Sdl.SDL_JoystickSetVirtualButton(pad, (int)b, (byte)(down ? 1 : 0)); }
        public Play Button(Btn b, bool down) { return Do(() => SetButton(b, down)); }
        public Play Stick(Axis a, short value) { return Do(() => Sdl.SDL_JoystickSetVirtualAxis(pad, (int)a, value)); }

        /// <summary>Holds an axis for some frames, then lets it go back to rest.</summary>
        public Play Hold(Axis a, short value, int frames)
        {
            return Stick(a, value).Wait(frames).Stick(a, a >= Axis.LeftTrigger ? short.MinValue : (short)0).Wait(1);
        }

        /// <summary>Down for one frame, then up for one; skipped when 'when' is false at that point.</summary>
        public Play Press(Btn b, Func<bool> when = null)
        {
            int state = 0;
            steps.Enqueue(() =>
            {
                switch (state++)
                {
                    case 0:
                        if (when != null && !when()) return true;
                        SetButton(b, true);
                        return false;
                    case 1:
                        SetButton(b, false);
                        return false;
                    default:
                        return true;
                }
            });
            return this;
        }

        /// <summary>Jobs 1 and 2: A claims the pad; then content loads and the storage device is picked.</summary>
        public Play Claim()
        {
            return Press(Btn.A).Until(() => Get<int>("loading") == 2 && Get<int>("memory") == 2 && Get<bool>("know_device"));
        }

        /// <summary>A fresh game as reset_game builds it, past the menu, on a level at a spot.</summary>
        public Play InGame(int level, float x, float z, float rot = 0)
        {
            return Claim().Do(() =>
            {
                Game.reset_game();
                Set("in_menu", false);
                Set("level", level);
                Game.Set_Level(level);
                Place(x, z, rot);
            }).Wait(1);
        }

        public void Place(float x, float z, float rot = 0)
        {
            Set("pos", new Vector3(x, 0, z));
            Set("leftrightRot", rot);
        }

        /// <summary>A on what lies ahead; A closes its picture if it has one, A completes the text, then the answer.</summary>
        public Play Examine(Btn answer)
        {
            return Press(Btn.A).Press(Btn.A, () => Get<bool>("look_image")).Press(Btn.A).Press(answer);
        }

        public override void Update(GameTime gameTime)
        {
            if (++frame > limit)
            {
                Game.Exit();
                throw new Xunit.Sdk.XunitException("script timed out in step " + done);
            }
            while (steps.Count > 0 && steps.Peek()())
            {
                steps.Dequeue();
                done++;
            }
            if (steps.Count == 0) Game.Exit();
        }

        /// <summary>Attaches the virtual pad and runs the game until the script has ended, or until the game quits by itself.</summary>
        public Play Run(bool gameQuits = false)
        {
            if (pad == IntPtr.Zero) pad = Sdl.SDL_JoystickOpen(Sdl.SDL_JoystickAttachVirtual(1, 6, 15, 0));
            for (int b = 0; b < 15; b++) Sdl.SDL_JoystickSetVirtualButton(pad, b, 0);
            for (int a = 0; a < 6; a++) Sdl.SDL_JoystickSetVirtualAxis(pad, a, a >= 4 ? short.MinValue : (short)0);
            Game.Run();
            Assert.Equal(gameQuits, steps.Count > 0);
            return this;
        }
    }
}
