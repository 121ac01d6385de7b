// dotnet run --project host [-- --data DIR] [COMMAND_FILE]
// Starts the game at its title and reads commands from the file, or else from standard input.
using System;
using System.IO;

public static class Program
{
    public static int Main(string[] args)
    {
        string data = Path.Combine(Directory.GetCurrentDirectory(), "data");
        TextReader commands = Console.In;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
            else commands = new StreamReader(args[i]);
        }

        Host host = new Host(data, Console.Out);
        host.Start();
        string line;
        while (!host.Quit && (line = commands.ReadLine()) != null)
        {
            host.Run(line);
        }
        return 0;
    }
}
