// Stand-in login and game server (plays the game's servers on 127.0.0.1).
using System;

namespace Server
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.WriteLine("server: not written yet");
            return 0;
        }
    }
}
