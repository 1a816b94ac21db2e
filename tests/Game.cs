using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// One game through player/: a fresh saved-files folder, the game's static state as at a new start of the program.
sealed class Game
{
    public readonly string Folder;
    public readonly Player Player;
    public string Screen;

    // The static fields as a new run of the program has them, before any game played.
    private static readonly Dictionary<FieldInfo, object> Fresh = new[] { typeof(GameController), typeof(Motion) }
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .ToDictionary(field => field, field => field.GetValue(null));

    public Game(string folder = null)
    {
        // The error stream is process-wide, so it stays silenced for every later test in the run.
        Console.SetError(TextWriter.Null);
        // Passing the folder of an earlier game reuses its saved files, as a second start of the
        // program would.
        Folder = folder ?? Directory.CreateTempSubdirectory("sucube").FullName;
        // The static fields must be reset before the Player is built, or it would start from the
        // last test's state.
        foreach (KeyValuePair<FieldInfo, object> field in Fresh) field.Key.SetValue(null, field.Value);
        Player = new Player(Folder);
        Screen = Player.Screen();
    }

    public string Do(params string[] commands)
    {
        foreach (string command in commands) Screen = Player.Command(command);
        return Screen;
    }

    // The cells of a field as the screen shows them.
    public string[] Field(int f)
    {
        // This throws when the screen has no line for the field, as for field 7 in reduced mode.
        string line = Screen.Split('\n').First(l => l.StartsWith("Field" + f + ":"));
        // For example, "Field1: 3 . | 5" gives "3", ".", "5"; the bars are dropped and cell texts
        // are split on spaces.
        return line.Substring(line.IndexOf(':') + 1).Replace("|", "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
    }

    public bool Shows(string text) => Screen.Contains(text);

    // The first empty cell of a field in the puzzle that is being played, and its solution.
    public static (int position, int number) Empty(int f)
    {
        // This reads the live static arrays, so it is only meaningful once a puzzle has been
        // loaded.
        for (int p = 0; p < 16; p++)
            if (GameController.field[f, p] == 0) return (p, GameController.fieldSolution[f, p]);
        throw new InvalidOperationException("no empty cell");
    }

    /// <summary>
    /// Select buttons count from 0, so number 5 is "click Select 4".
    /// </summary>
    public string Enter(int f, int position, int number) => Do("click Field" + f + " " + position, "click Select " + (number - 1));

    public int Stat(int difficulty, int hint, int what)
    {
        byte[] bytes = File.ReadAllBytes(Path.Combine(Folder, "Statistic.bin"));
        // There is one leading int, then 16 ints per difficulty (4 hint levels × 4 values). For
        // example, difficulty 1, hint 1, value 1 is at 4 + 4 × (0 + 4 + 1) = 24.
        return BitConverter.ToInt32(bytes, 4 + 4 * ((difficulty - 1) * 16 + hint * 4 + what));
    }

    /// <summary>
    /// The settings int follows the version and 64 statistic ints, at byte 4 + 256 = 260, so the
    /// file is 264 bytes.
    /// </summary>
    public int Settings() => BitConverter.ToInt32(File.ReadAllBytes(Path.Combine(Folder, "Statistic.bin")), 260);
}
