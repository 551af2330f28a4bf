// Starts a scene (default "Splash") and plays the commands read from standard input, one a line.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        Player.Start(args.Length > 0 ? string.Join(" ", args) : "Splash");
        string line;
        while ((line = Console.ReadLine()) != null) Player.Run(line);
    }
}
