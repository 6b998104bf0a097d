using System;
using GTA;
namespace Example {
    /// <summary>
    /// Does the hook's part: loads the script into the stand-in game and plays it from the commands
    /// on standard input until they end, the game's lines going to standard output.
    /// </summary>
    public static class Program {
        public static void Main() {
            Game.Run<Ass.Ass>(Console.In, Console.Out);
        }
    }
}
