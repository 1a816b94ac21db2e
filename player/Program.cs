// The start: dotnet run --project player [folder for the saved files], then one command a line (see README).
using System;
using System.IO;

string saved = args.Length > 0 ? args[0]
    : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Sucube");
Player player = new Player(saved);
Console.WriteLine(player.Screen());
string line;
while (!player.Ended && (line = Console.ReadLine()) != null)
{
    if (line.Trim() == "quit") break;
    Console.WriteLine(player.Command(line));
}
