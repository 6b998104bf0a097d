// Stand-in for the game and its .NET script hook, written only from the calls in src/Ass.cs: the game
// clock, the run loop that drives a script, the player's commands and what the player sees or hears.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
namespace GTA {
    public enum GameKey { Action }
    /// <summary>
    /// The game clock in fixed frames, the player's side read as commands from a TextReader, and
    /// one output line, with the game time, for each thing the player would see or hear.
    /// </summary>
    public static class Game {
        internal const int FrameMs = 20;
        internal static Script script;
        internal static Player player;
        internal static List<string> drawing = new List<string>();
        private static List<string> drawn = new List<string>();
        private static TextReader commands;
        private static TextWriter output;
        private static int time;
        private static int waiting;
        private static GameKey? key;
        private static string shown;
        private class End : Exception { }
        public static bool LoadAllPathNodes { get; set; }
        /// <summary>
        /// Loads the script as the hook does and raises its Tick once a frame until the commands end,
        /// also when they end inside one of its waits.
        /// </summary>
        public static void Run<T>(TextReader input, TextWriter lines) where T : Script, new() {
            commands = input;
            output = lines;
            time = 0;
            waiting = 0;
            key = null;
            shown = null;
            drawn.Clear();
            World.Reset();
            player = new Player { Character = new Ped(Model.FromString("PLAYER"), new Vector3()), CanControlCharacter = true };
            try {
                new T();
                while (true) {
                    script.RaiseTick();
                    Frame();
                }
            } catch (End) {
            }
        }
        /// <summary>
        /// One frame: the clock moves on, the script draws, a held key is let go and, once the last
        /// wait is used up, the next commands are read.
        /// </summary>
        internal static void Frame() {
            time += FrameMs;
            drawing.Clear();
            script.Draw();
            foreach (string text in drawing) {
                if (text != "" && !drawn.Contains(text)) {
                    Say("draw " + text);
                }
            }
            drawn = new List<string>(drawing);
            key = null;
            waiting -= FrameMs;
            while (waiting <= 0) {
                string line = commands.ReadLine();
                if (line == null) {
                    throw new End();
                }
                Command(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }
        private static void Command(string[] w) {
            Ped ped = null;
            if (w.Length > 1 && (w[0] == "board" || w[0] == "remove" || w[0] == "kill")) {
                ped = World.peds.Find(p => p.id.ToString() == w[1]);
                if (ped == null) {
                    Say("no ped " + w[1]);
                    return;
                }
            }
            switch (w.Length == 0 ? "" : w[0]) {
                case "": break;
                case "wait": waiting += int.Parse(w[1]); break;
                case "goto": player.Character.Position = At(w, 1); break;
                case "key": key = (GameKey)Enum.Parse(typeof(GameKey), w[1]); break;
                case "street": World.streets.Add(new World.Place(At(w, 1), 0f, string.Join(" ", w, 4, w.Length - 4))); break;
                case "zone": World.zones.Add(new World.Place(At(w, 1), Number(w[4]), string.Join(" ", w, 5, w.Length - 5))); break;
                case "ped":
                    ped = World.CreatePed(Model.FromString(w[1]), At(w, 4));
                    ped.Gender = (Gender)Enum.Parse(typeof(Gender), w[2]);
                    ped.PedType = (PedType)Enum.Parse(typeof(PedType), w[3]);
                    break;
                case "drive":
                    if (player.Character.vehicle == null) {
                        player.Character.vehicle = new Vehicle();
                    }
                    player.Character.vehicle.Speed = Number(w[1]);
                    break;
                case "walk": player.Character.vehicle = null; break;
                case "board": ped.vehicle = new Vehicle(); break;
                case "remove": ped.Delete(); break;
                case "kill":
                    if (w[2] == "vehicle") {
                        ped.damaged_by = player.Character.vehicle;
                    } else {
                        ped.weapon = (Weapon)Enum.Parse(typeof(Weapon), w[2]);
                    }
                    ped.Health = 0;
                    break;
                case "die": player.Character.Health = 0; break;
                default: Say("unknown command " + w[0]); break;
            }
        }
        private static float Number(string word) {
            return float.Parse(word, CultureInfo.InvariantCulture);
        }
        private static Vector3 At(string[] w, int i) {
            return new Vector3(Number(w[i]), Number(w[i + 1]), Number(w[i + 2]));
        }
        internal static void Say(string line) {
            output.WriteLine(time + " " + line);
        }
        public static bool isGameKeyPressed(GameKey pressed) {
            return key == pressed;
        }
        public static void DisplayText(string text) {
            if (text != shown && text != "") {
                Say("text " + text);
            }
            shown = text;
        }
        public static void DisplayText(string text, int ms) {
            DisplayText(text);
        }
        public static void PreviewRingtone(int ringtone) {
            Say("ringtone " + ringtone);
        }
        public static void StopRingtonePreview() {
            Say("ringtone stopped");
        }
        public static void PlayPhoneKeypadTone(int tone, bool on) {
            Say("keypad tone " + tone);
        }
    }
    /// <summary>
    /// What the hook loads: its Tick is raised once a frame by the run loop, PerFrameDrawing by
    /// every frame, and Wait lets game time pass frame by frame.
    /// </summary>
    public abstract class Script {
        public event EventHandler Tick;
        public event GraphicsEventHandler PerFrameDrawing;
        protected Script() {
            Game.script = this;
        }
        public Player Player {
            get { return Game.player; }
        }
        public void Wait(int ms) {
            for (int t = 0; t < ms; t += Game.FrameMs) {
                Game.Frame();
            }
        }
        public static bool Exists(object thing) {
            if (thing is Ped) {
                return ((Ped)thing).Exists();
            }
            if (thing is Blip) {
                return !((Blip)thing).deleted;
            }
            return thing != null;
        }
        internal void RaiseTick() {
            if (Tick != null) {
                Tick(this, EventArgs.Empty);
            }
        }
        internal void Draw() {
            if (PerFrameDrawing != null) {
                PerFrameDrawing(this, new GraphicsEventArgs());
            }
        }
    }
    public class Player {
        private int money;
        public Ped Character { get; internal set; }
        public bool CanControlCharacter { get; set; }
        public int Money {
            get { return money; }
            set {
                Game.Say("money " + (value - money).ToString("+0;-0") + " now " + value);
                money = value;
            }
        }
    }
    public delegate void GraphicsEventHandler(object sender, GraphicsEventArgs e);
    public class GraphicsEventArgs : EventArgs {
        public Graphics Graphics { get; } = new Graphics();
    }
    /// <summary>
    /// Texts drawn this frame; the game prints each when it starts being drawn.
    /// </summary>
    public class Graphics {
        public void DrawText(string text, float x, float y) {
            Game.drawing.Add(text);
        }
    }
    public static class Native {
        public static class Function {
            public static void Call(string name, params object[] arguments) {
                Game.Say("native " + name + " " + string.Join(" ", arguments));
            }
        }
    }
}
