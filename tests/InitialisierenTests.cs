/*
 * Loads every record of the shipped Master files through Initialisieren.Field_init and checks
 * them, then gives Field_init_check altered copies that it must refuse. It also round-trips
 * Statistic.bin in fresh temporary folders. Field_init and the statistic methods work in
 * Application.persistentDataPath, so each test sets that path first.
 */
using UnityEngine;
using Xunit;

// The puzzles as shipped, their check, the statistics file and the credit.
public class InitialisierenTests
{
    private static readonly string Assets = Path.Combine(AppContext.BaseDirectory, "assets");

    /// <summary>
    /// The arrays go in null and come back filled; the path is set before every load because
    /// Field_init reads the puzzles from it.
    /// </summary>
    private static (int[,] field, int[,] path, int[,] solution) Load(int difficulty, int wish)
    {
        int[,] field = null, path = null, solution = null;
        Application.persistentDataPath = Assets;
        Assert.True(Initialisieren.Field_init(ref field, ref path, ref solution, difficulty, wish));
        return (field, path, solution);
    }

    [Fact]
    public void EveryRecordOfEveryMasterFileLoadsAndPassesTheCheck_EachFileGivingFewerNumbers()
    {
        // 96 is every cell of six fields, so the first records only have to leave at least one
        // cell open.
        int easier = 96;
        for (int difficulty = 1; difficulty <= 4; difficulty++)
        {
            // A record is 193 bytes, so the count is the file length divided by 193.
            long records = new FileInfo(Path.Combine(Assets, "Master" + difficulty + ".bin")).Length / 193;
            Assert.InRange(records, 2, 5);
            for (int wish = 1; wish <= records; wish++)
            {
                (int[,] field, int[,] path, int[,] solution) = Load(difficulty, wish);
                int givens = 0;
                for (int f = 1; f <= 6; f++)
                    for (int p = 0; p < 16; p++)
                    {
                        // In a loaded puzzle a given keeps its number in the solution as a
                        // negative, and every open cell has a positive solution and a positive
                        // path step.
                        if (field[f, p] > 0) { givens++; Assert.Equal(-field[f, p], solution[f, p]); }
                        else Assert.True(solution[f, p] > 0 && path[f, p] > 0);
                    }
                int[,] solved = new int[7, 16];
                for (int f = 1; f <= 6; f++)
                    for (int p = 0; p < 16; p++) solved[f, p] = Math.Abs(solution[f, p]);
                // A fully solved grid with no path steps must pass the check as well.
                Assert.True(Initialisieren.Field_init_check(solved, new int[7, 16], solution));
                Assert.True(givens < easier);
                // The bound moves only after a difficulty's last record, so every record of
                // difficulty d gives fewer numbers than the last record of d-1.
                if (wish == records) easier = givens;
            }
        }
    }

    [Fact]
    public void FieldInitCheck_RefusesARingClash_ACellGivenAndStepped_AnEmptyCellWithoutStep_AndAMissingFile()
    {
        (int[,] field, int[,] path, int[,] solution) = Load(1, 1);
        (int f, int p) = (from a in Enumerable.Range(1, 6) from b in Enumerable.Range(0, 16) where field[a, b] == 0 select (a, b)).First();

        int[,] ring1 = new int[4, 16], ring2 = new int[4, 16], ring3 = new int[4, 16];
        int[] direction = new int[2], number = new int[2], code1 = new int[16], code2 = new int[16];
        Check.Field2ring(field, ref ring1, ref ring2, ref ring3);
        Check.GetCoord(f, p, ref direction, ref number);
        Check.GetRing(ref code1, ref code2, ring1, ring2, ring3, direction, number);
        int[,] clashing = (int[,])field.Clone(), clashPath = (int[,])path.Clone();
        // The number comes from the cell's first ring and is missing from its own field, so only
        // the ring clash can fail the check; path 0 makes it count as a given.
        clashing[f, p] = code1.First(n => n > 0 && !Enumerable.Range(0, 16).Any(q => field[f, q] == n));
        clashPath[f, p] = 0;
        Assert.False(Initialisieren.Field_init_check(clashing, clashPath, solution));

        int[,] stepped = (int[,])path.Clone(), noStep = (int[,])path.Clone();
        // The first field with a given at position 0 gets a path step on that given.
        stepped[Enumerable.Range(1, 6).First(a => field[a, 0] > 0), 0] = 1;
        Assert.False(Initialisieren.Field_init_check(field, stepped, solution));
        noStep[f, p] = 0;
        Assert.False(Initialisieren.Field_init_check(field, noStep, solution));
        // The unaltered arrays pass, so each refusal above comes from its one change.
        Assert.True(Initialisieren.Field_init_check(field, path, solution));

        Application.persistentDataPath = Directory.CreateTempSubdirectory("sucube").FullName;
        int[,] none = null, nonePath = null, noneSolution = null;
        // An empty folder makes the load return false.
        Assert.False(Initialisieren.Field_init(ref none, ref nonePath, ref noneSolution, 1, 1));
    }

    /// <summary>
    /// Holds the ref arguments of StatisticLoad and StatisticSave; Load leaves File open for Save,
    /// so every test disposes of it.
    /// </summary>
    private sealed class Settings
    {
        public FileStream File;
        public int[,,] Stat;
        public bool SkipIntro, BigNumbers, ShowDots, ShowNumbers, CreditVisible, Contrast;
        public int Version = 2;

        public void Load() => Initialisieren.StatisticLoad(ref File, ref Stat, ref SkipIntro, ref BigNumbers, ref ShowDots, ref ShowNumbers, ref CreditVisible, ref Version, ref Contrast);
        public void Save() => Initialisieren.StatisticSave(File, ref Stat, ref SkipIntro, ref BigNumbers, ref ShowDots, ref ShowNumbers, ref CreditVisible, ref Version, ref Contrast);
        public bool[] Bits => new[] { SkipIntro, BigNumbers, ShowDots, ShowNumbers, CreditVisible, Contrast };
    }

    private static string Saved() => Application.persistentDataPath = Directory.CreateTempSubdirectory("sucube").FullName;

    [Fact]
    public void StatisticLoad_OfAMissingFile_WritesTheDefaults()
    {
        string folder = Saved();
        Settings settings = new Settings { SkipIntro = true, Contrast = true };
        settings.Load();
        settings.File.Dispose();
        // The preset true values are overwritten, leaving only the dots setting on, and the file
        // has 264 bytes: a version int, 64 statistics ints and a settings int, as Game reads it.
        Assert.Equal(new[] { false, false, true, false, false, false }, settings.Bits);
        Assert.Equal(264, new FileInfo(Path.Combine(folder, "Statistic.bin")).Length);
    }

    [Fact]
    public void StatisticSaveAndLoad_RoundTripTheStatisticsAndEverySettingBit()
    {
        Saved();
        // The second pass flips every bit, so each setting is saved both on and off.
        foreach (bool on in new[] { true, false })
        {
            Settings saved = new Settings();
            saved.Load();
            saved.Stat[2, 1, 3] = 77;
            (saved.SkipIntro, saved.BigNumbers, saved.ShowDots, saved.ShowNumbers, saved.CreditVisible, saved.Contrast) = (on, !on, on, !on, on, !on);
            saved.Save();
            saved.File.Dispose();
            Settings read = new Settings();
            read.Load();
            read.File.Dispose();
            Assert.Equal(saved.Bits, read.Bits);
            Assert.Equal(77, read.Stat[2, 1, 3]);
        }
    }

    [Fact]
    public void StatisticLoad_OfAVersion0File_ReadsItsSettingsAndRewritesItInTheCurrentForm()
    {
        string folder = Saved();
        string file = Path.Combine(folder, "Statistic.bin");
        using (BinaryWriter old = new BinaryWriter(File.Create(file)))
        {
            // This form has no version header, only 64 statistics ints and the settings int, 260
            // bytes in all.
            for (int i = 0; i < 64; i++) old.Write(5);
            old.Write(1 + 8 + 16);
        }
        Settings settings = new Settings();
        settings.Load();
        settings.File.Dispose();
        Assert.Equal(new[] { true, false, false, true, true, true }, settings.Bits);
        // Slot 0 was written as 5 and reads back as 0.
        Assert.Equal(0, settings.Stat[0, 0, 0]);
        byte[] bytes = File.ReadAllBytes(file);
        Assert.Equal(264, bytes.Length);
        Assert.Equal(2, BitConverter.ToInt32(bytes, 0));
    }

    [Fact]
    public void NewCredit_PaysOnlyForANewCorrectEntry()
    {
        (int[,] field, int[,] path, int[,] solution) = Load(1, 1);
        (int f, int p) = (from a in Enumerable.Range(1, 6) from b in Enumerable.Range(0, 16) where field[a, b] == 0 select (a, b)).First();
        int lastCorrect = 0, credit = 0;
        // % 16 + 1 gives a different number from 1 to 16, with 16 becoming 1, so the entry is
        // wrong.
        field[f, p] = solution[f, p] % 16 + 1;
        Initialisieren.NewCredit(ref lastCorrect, ref credit, 50, field, solution);
        Assert.Equal(0, credit);
        field[f, p] = solution[f, p];
        Initialisieren.NewCredit(ref lastCorrect, ref credit, 50, field, solution);
        Assert.Equal((1, 50), (lastCorrect, credit));
        // A second call on the same board leaves the credit at 50, so the entry pays only once.
        Initialisieren.NewCredit(ref lastCorrect, ref credit, 50, field, solution);
        Assert.Equal(50, credit);
    }
}
