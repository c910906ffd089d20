using System;

/// <summary>
/// The start: dotnet run --project example -- scene [world level index] [--test-languages], then
/// one command a line on standard input.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length == 0 || !int.TryParse(args[0], out int scene) || scene < 1 || scene > 10)
        {
            Console.WriteLine("usage: dotnet run --project example -- <scene 1-10> [<world 0|1> <level index>] [--test-languages]");
            return;
        }
        Player player = Player.Start(args);
        for (string line = Console.ReadLine(); line != null && line.Trim() != "quit"; line = Console.ReadLine())
            player.Run(line);
    }
}
