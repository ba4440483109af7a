// Stand-in for the game, a host program that can't be had here. Built under the file name that
// Program.GAME_EXE_PATH gives, it only says that it was started and in which folder.

using System;

static class Game
{
    static void Main()
    {
        Console.WriteLine("Game stand-in started in " + Environment.CurrentDirectory);
    }
}
