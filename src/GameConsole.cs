using System;

namespace gamestate
{
    /// <summary>
    /// The game console that the managers write their progress and errors to.
    /// </summary>
    public static class GameConsole
    {
        public static void WriteLine(string message, bool showInHud)
        {
            Console.WriteLine(message);
        }
    }
}
