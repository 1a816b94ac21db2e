using Xunit;

// One short test a job, through GameController as player/ builds and drives it.
public class JobTests
{
    private const string Intro = "wait 170";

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
}
