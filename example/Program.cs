// Starts the game: one command a line, from standard input or from the file given as the first
// argument; the end of the input quits.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
        Player.Start();
        string line;
        while (!Engine.stopped && (line = input.ReadLine()) != null) Player.Do(line);
        if (!Engine.stopped) Player.Do("quit");
    }
}
