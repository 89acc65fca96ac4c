// The host's part (stands in for the Unity player): runs the engine's frame loop and the game's start class.
using System;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.WriteLine("player: no start class yet");
            return 0;
        }
    }
}
