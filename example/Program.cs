// The start: the host's part that Unity plays for the game. It builds a scene, runs the frame loop
// and reads commands from standard input until it ends (see Host).
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        string scene = "scopa";
        int? seed = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--seed")
            {
                seed = int.Parse(args[++i]);
            }
            else
            {
                scene = args[i];
            }
        }
        Host.Load(scene, seed);
        string line;
        while ((line = Console.In.ReadLine()) != null)
        {
            Host.Execute(line, Console.Out);
        }
    }
}
