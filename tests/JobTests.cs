/*
 * Drives whole games through the Game helper, which resets the static fields of GameController and
 * Motion and sends Player commands. It then reads the screen text, the live GameController arrays
 * and Statistic.bin. Most tests begin in Started, which waits out the intro and presses Start. A
 * command names a panel and a button or slider index, and Select index n picks the number n+1.
 */
using Xunit;

// One short test a job, through GameController as player/ builds and drives it.
public class JobTests
{
    /// <summary>
    /// After this wait every field is empty, as the first test asserts.
    /// </summary>
    private const string Intro = "wait 170";

    /// <summary>
    /// The commands in before run between the intro and the Start press.
    /// </summary>
    private static Game Started(params string[] before)
    {
        Game game = new Game();
        game.Do(Intro);
        game.Do(before);
        game.Do("click Steuerung 0");
        return game;
    }

    /// <summary>
    /// Field 7 is left out because it shows field 4 again and would count those numbers twice.
    /// </summary>
    private static int Givens(Game game) => Enumerable.Range(1, 6).Sum(f => game.Field(f).Count(cell => cell != "."));

    /// <summary>
    /// Opens the settings, toggles setting 5, which the settings test lists as Credits, and presses
    /// 12 as that test does; Do gets it split at the commas.
    /// </summary>
    private static string CreditsOn = "click Steuerung 5,toggle Steuerung 5,click Steuerung 12";

    [Fact]
    public void Start_PlaysTheIntroOverAPuzzleAndEndsOnAnEmptyBoardWithDefaultSettings()
    {
        Game game = new Game();
        Assert.Contains(game.Field(1), cell => cell != ".");
        game.Do(Intro);
        Assert.All(Enumerable.Range(1, 7), f => Assert.All(game.Field(f), cell => Assert.Equal(".", cell)));
        Assert.Equal(264, new FileInfo(Path.Combine(game.Folder, "Statistic.bin")).Length);
        Assert.Equal(4 + 32, game.Settings());
    }

    [Fact]
    public void StartButton_LoadsDifficulty1_AndFallsBackFrom4To2WithTheTeaserWarningRed()
    {
        Game game = Started();
        Assert.Equal(60, Givens(game));
        Assert.DoesNotContain("3 red", game.Screen);
        game.Do("slider 0 4", "click Steuerung 0");
        // After the slider asks for 4, the load gives 50 numbers and the screen names difficulty
        // 2.
        Assert.Equal(50, Givens(game));
        Assert.Contains("0 Difficulty 2", game.Screen);
        Assert.Contains("Main_Titles texts: 1, 2, 3 red", game.Screen);
    }

    [Fact]
    public void FieldFirst_NumberLandsInItsCellAndMirrorsBetweenFields4And7_AGivenCellRefusesOne()
    {
        Game game = Started();
        int given = Enumerable.Range(0, 16).First(p => GameController.field[1, p] > 0);
        string shown = game.Field(1)[given];
        // Select takes number-1, so field%16 picks the given plus one, or 1 for a 16: a different
        // number, which must leave the cell unchanged.
        game.Do("click Field1 " + given, "click Select " + GameController.field[1, given] % 16);
        Assert.Equal(shown, game.Field(1)[given]);

        (int p, int n) = Game.Empty(4);
        game.Enter(4, p, n);
        // An entry shows as its number with a plus, and field 7 shows it at 15-p, so p=0 appears
        // at 15.
        Assert.Equal(n + "+", game.Field(4)[p]);
        Assert.Equal(n + "+", game.Field(7)[15 - p]);
        (int q, int m) = Game.Empty(4);
        game.Enter(7, 15 - q, m);
        Assert.Equal(m + "+", game.Field(4)[q]);
    }

    [Fact]
    public void NumberFirst_ANumberLightsItsCells_ACellClickedTwiceTakesIt()
    {
        Game game = Started();
        (int p, int n) = Game.Empty(1);
        // The toggle switches to number-first entry: the selected number then appears only with a
        // star, and nowhere plainly.
        game.Do("toggle PlayingField 0", "click Select " + (n - 1));
        string[] cells = Enumerable.Range(1, 6).SelectMany(game.Field).ToArray();
        Assert.Contains(n + "*", cells);
        Assert.DoesNotContain(n.ToString(), cells);
        game.Do("click Field1 " + p);
        // After the first click the cell is still empty; the second click enters the selected
        // number.
        Assert.Equal(".", game.Field(1)[p]);
        game.Do("click Field1 " + p);
        Assert.Equal(n + "+*", game.Field(1)[p]);
    }

    [Fact]
    public void Notes_AtHintLevel2_ANoteTogglesOnAndOff()
    {
        Game game = Started();
        Assert.Contains("notes off (hidden)", game.Screen);
        // Slider 1 sets the hint level, and notes can be switched on at level 2.
        game.Do("slider 1 2", "toggle PlayingField 1");
        Assert.Contains("notes on,", game.Screen);
        (int p, int n) = Game.Empty(1);
        // Select 4 is number 5, which becomes a dot in the cell's notes while the cell stays
        // empty; the same press again removes it.
        game.Do("click Field1 " + p, "click Select 4");
        Assert.Contains("notes cell " + p + ": dots 5\n", game.Screen);
        Assert.Equal(".", game.Field(1)[p]);
        game.Do("click Select 4");
        Assert.DoesNotContain("notes cell " + p + ":", game.Screen);
    }

    [Fact]
    public void HintLevel1_AWrongNumberShowsTheBombAndTheCreditDrops()
    {
        Game game = Started(CreditsOn.Split(','));
        game.Do("slider 1 1");
        (int p, int n) = Game.Empty(1);
        game.Enter(1, p, n);
        // The credit is read after a wait: 50 after one correct entry, and 0 after the wrong one.
        game.Do("wait 520");
        Assert.Contains("Credits: 0050/", game.Screen);
        Assert.Contains("bomb hidden", game.Screen);
        (int q, int m) = Game.Empty(1);
        game.Enter(1, q, m % 16 + 1);
        Assert.Contains("bomb shown", game.Screen);
        game.Do("wait 110");
        Assert.Contains("Credits: 0000/", game.Screen);
    }

    [Fact]
    public void HintLevel3_TheHintButtonShowsTheNextCellOfThePuzzlesStepsInRed()
    {
        Game game = Started();
        Assert.Contains("Hint hidden", game.Screen);
        game.Do("slider 1 3");
        Assert.Contains("Hint shown", game.Screen);
        var next = (from f in Enumerable.Range(1, 6) from p in Enumerable.Range(0, 16)
                    where GameController.fieldPath[f, p] > 0 orderby GameController.fieldPath[f, p] select (f, p)).First();
        game.Do("click PlayingField 129");
        Assert.Equal(GameController.fieldSolution[next.f, next.p] + "!", game.Field(next.f)[next.p]);
    }

    [Fact]
    public void Undo_TakesBackTheLastEntriesInOrder()
    {
        Game game = Started();
        (int p, int n) = Game.Empty(2);
        game.Enter(2, p, n);
        (int q, int m) = Game.Empty(2);
        game.Enter(2, q, m);
        // Each undo takes back the latest entry that is left: first q, then p.
        game.Do("click PlayingField 128");
        Assert.Equal(".", game.Field(2)[q]);
        Assert.Equal(n + "+", game.Field(2)[p]);
        game.Do("click PlayingField 128");
        Assert.Equal(".", game.Field(2)[p]);

        // Undo in a new puzzle before any entry leaves the givens that stand where the last puzzle's entry was.
        string Wish(int number) => game.Do("click Steuerung 4", "click Steuerung 9", "click Select " + (number - 1), "click Steuerung 11", "click Steuerung 10");
        Wish(2);
        (int r, int k) = Game.Empty(1);
        game.Enter(1, r, k);
        game.Do("click Steuerung 0", "wait 90");
        Wish(1);
        // r was open in puzzle 2 and holds a given in puzzle 1.
        string given = game.Field(1)[r];
        Assert.NotEqual(".", given);
        game.Do("click PlayingField 128");
        Assert.Equal(given, game.Field(1)[r]);
    }

    [Fact]
    public void Restart_ShowsThePuzzleAsItStarted()
    {
        Game game = Started();
        string[] start = Enumerable.Range(1, 7).SelectMany(game.Field).ToArray();
        (int p, int n) = Game.Empty(3);
        game.Enter(3, p, n);
        // The screen is read after a wait of 80, and all seven fields must match the start.
        game.Do("click Steuerung 1", "wait 80");
        Assert.Equal(start, Enumerable.Range(1, 7).SelectMany(game.Field).ToArray());
    }

    [Fact]
    public void Win_FillingThePuzzleWithItsSolutionEndsTheGameAndCountsItOnDisk()
    {
        Game game = Started();
        int[,] solution = (int[,])GameController.fieldSolution.Clone();
        for (int f = 1; f <= 6; f++)
            for (int p = 0; p < 16; p++)
                if (solution[f, p] > 0) game.Enter(f, p, solution[f, p]);
        game.Do("wait 2");
        Assert.Contains("WinNumbers: ", game.Screen);
        Assert.Contains("Undo hidden", game.Screen);
        // Stat(1,0,0) reads the int at offset 4, the first slot, which must count one win for
        // difficulty 1 at hint level 0.
        Assert.Equal(1, game.Stat(1, 0, 0));
    }

    [Fact]
    public void Credits_RiseWithCorrectEntriesAndShowWhenTheSettingIsOn()
    {
        Game game = Started();
        (int p, int n) = Game.Empty(5);
        game.Enter(5, p, n);
        Assert.DoesNotContain("Credit:", game.Screen);
        game.Do(CreditsOn.Split(','));
        (int q, int m) = Game.Empty(5);
        game.Enter(5, q, m);
        game.Do("wait 620");
        // 100 after two correct entries shows that the entry made while credits were hidden
        // counted as well.
        Assert.Contains("Credits: 0100/", game.Screen);
    }

    [Fact]
    public void Statistics_ShowsTheTableAndHidesItOnTheSecondPress()
    {
        Game game = Started();
        (int p, int n) = Game.Empty(6);
        game.Enter(6, p, n);
        game.Do("click Steuerung 3");
        Assert.Contains("Statistics texts: 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 \"0 / 1\", 10 \"---\", 11 \"---\", 12 \"0 / 0\"", game.Screen);
        game.Do("click Steuerung 3");
        Assert.DoesNotContain("Statistics texts:", game.Screen);
    }

    [Fact]
    public void Tutorial_PagesForwardAndBackAndReturnsToTheMainPanel()
    {
        Game game = new Game();
        game.Do(Intro, "click Steuerung 4");
        // Button 4 swaps in the paging buttons, and Forward and Backward step through the page
        // texts.
        Assert.Contains("Steuerung buttons: 7 Forward, 8 Backward, 9 Impressum, 10 TutorialBack\nSteuerung texts: 8, 9\n", game.Screen);
        game.Do("click Steuerung 7");
        Assert.Contains("Steuerung texts: 10, 11\n", game.Screen);
        game.Do("click Steuerung 8");
        Assert.Contains("Steuerung texts: 8, 9\n", game.Screen);
        game.Do("click Steuerung 10");
        Assert.Contains("Steuerung buttons: 0 Start, 1 Restart, 2 Reduce", game.Screen);
    }

    [Fact]
    public void WishNumber_TypedInTheImpressumStartsThatPuzzle()
    {
        Game game = Started();
        // Select 2 types 3, shown as text 14; button 11 loads that puzzle, which must match
        // Field_init for difficulty 1, record 3.
        game.Do("click Steuerung 4", "click Steuerung 9", "click Select 2");
        Assert.Contains("14 \"3\"", game.Screen);
        game.Do("click Steuerung 11");
        int[,] field = null, path = null, solution = null;
        Assert.True(Initialisieren.Field_init(ref field, ref path, ref solution, 1, 3));
        for (int f = 1; f <= 6; f++)
            Assert.Equal(Enumerable.Range(0, 16).Select(p => field[f, p] > 0 ? field[f, p].ToString() : "."), game.Field(f));
    }

    [Fact]
    public void Settings_AreSavedAndReadBackAtTheNextStart()
    {
        Game game = new Game();
        // These settings are saved, so a new Game on the same folder starts with SkipIntro on and
        // shows empty fields without the intro wait.
        game.Do(Intro, "click Steuerung 5", "toggle Steuerung 0", "toggle Steuerung 5", "click Steuerung 12");
        Game again = new Game(game.Folder);
        Assert.All(again.Field(1), cell => Assert.Equal(".", cell));
        again.Do("click Steuerung 5");
        Assert.Contains("0 SkipIntro on, 1 SmallNumbers on, 2 BigNumbers off, 3 Dots on, 4 Numbers off, 5 Credits on, 6 Contrast on", again.Screen);
    }

    [Fact]
    public void ReducedMode_HidesField7AndShowsItsControls_ExpandGoesBack()
    {
        Game game = new Game();
        // Button 2 reduces and 13 expands; the screen is read after a wait of 30 each time.
        game.Do(Intro, "click Steuerung 2", "wait 30");
        Assert.DoesNotContain("Field7:", game.Screen);
        Assert.Contains("Steuerung buttons: 13 Expand, 14 Start, 15 Restart, 16 Undo, 18 Quit\n", game.Screen);
        game.Do("click Steuerung 13", "wait 30");
        Assert.Contains("Field7:", game.Screen);
        Assert.Contains("Steuerung buttons: 0 Start, 1 Restart, 2 Reduce", game.Screen);
    }

    [Fact]
    public void Quit_SavesTheStatisticsAndEndsThePlayer()
    {
        Game game = Started();
        (int p, int n) = Game.Empty(1);
        game.Enter(1, p, n);
        // The hint slider moves to 1 before Quit, and the puzzle is counted under hint level 1,
        // offset 4+4*(4+1) = 24, not under level 0.
        game.Do("slider 1 1", "click Steuerung 6");
        Assert.True(game.Player.Ended);
        Assert.Equal(0, game.Stat(1, 0, 1));
        Assert.Equal(1, game.Stat(1, 1, 1));
    }
}
