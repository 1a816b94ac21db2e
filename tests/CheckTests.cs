/*
 * Tests Check on its own: the rings built from a field, the coordinates of a cell, the tests of a
 * set of numbers, and, on a shipped puzzle loaded through Initialisieren, the entry test and the
 * finished test. A field array is 7 by 16 with rows 1 to 6 in use, and the assertions show that
 * field 7 is read as field 4 mirrored.
 */
using UnityEngine;
using Xunit;

// The rules the jobs rest on: the rings of the cube and the tests of a set of numbers.
public class CheckTests
{
    [Fact]
    public void EachCellLiesOnTheTwoRingsThatGetCoordNames_AndEveryRingHoldsSixteenCells()
    {
        // Each cell holds its own index f*16+p, from 16 to 111, so a value found in a ring names
        // the cell it came from; row 0 stays zero.
        int[,] field = new int[7, 16];
        for (int f = 1; f <= 6; f++)
            for (int p = 0; p < 16; p++) field[f, p] = f * 16 + p;
        int[,] ring1 = new int[4, 16], ring2 = new int[4, 16], ring3 = new int[4, 16];
        Check.Field2ring(field, ref ring1, ref ring2, ref ring3);
        int[] count = new int[7 * 16];
        foreach (int[,] rings in new[] { ring1, ring2, ring3 })
            foreach (int cell in rings) count[cell]++;
        // Three rings of 4 by 16 hold 192 entries, and 96 cells counted twice each fill all 192,
        // so no ring slot is empty or holds anything else.
        Assert.All(Enumerable.Range(16, 96), cell => Assert.Equal(2, count[cell]));

        int[] direction = new int[2], number = new int[2], code1 = new int[16], code2 = new int[16];
        for (int f = 1; f <= 7; f++)
            for (int p = 0; p < 16; p++)
            {
                Check.GetCoord(f, p, ref direction, ref number);
                Check.GetRing(ref code1, ref code2, ring1, ring2, ring3, direction, number);
                // Field 7 has no row of its own: its position p is field 4's position 15-p, so
                // f=7, p=0 expects 4*16+15 = 79.
                int cell = f == 7 ? 4 * 16 + 15 - p : f * 16 + p;
                Assert.Contains(cell, code1);
                Assert.Contains(cell, code2);
                Assert.NotEqual(direction[0], direction[1]);
            }
    }

    [Fact]
    public void SucubeTest_TellsARepeatAnIncompleteSetAndAFullOne()
    {
        int[] full = Enumerable.Range(1, 16).ToArray();
        int[] incomplete = full.Select(n => n == 7 ? 0 : n).ToArray();
        int[] repeat = full.Select(n => n == 7 ? 3 : n).ToArray();
        Assert.Equal(2, Check.Sucube_test(full));
        Assert.Equal(1, Check.Sucube_test(incomplete));
        Assert.Equal(0, Check.Sucube_test(repeat));

        int[,] field = new int[7, 16];
        for (int p = 0; p < 16; p++) { field[4, p] = full[p]; field[2, p] = repeat[p]; field[3, p] = incomplete[p]; }
        // The array has rows 0 to 6 only, so the pass for field 7 comes from the full set in row
        // 4.
        Assert.Equal(2, Check.Sucube_test_field(field, 7));
        Assert.Equal(0, Check.Sucube_test_field(field, 2));
        Assert.Equal(1, Check.Sucube_test_field(field, 3));
    }

    [Fact]
    public void SolutionTest_RefusesAWrongEntry_AndFinishedNeedsEverySixFaceFull()
    {
        int[,] field = null, path = null, solution = null;
        Application.persistentDataPath = Path.Combine(AppContext.BaseDirectory, "assets");
        Assert.True(Initialisieren.Field_init(ref field, ref path, ref solution, 1, 1));
        (int f, int p) = (from a in Enumerable.Range(1, 6) from b in Enumerable.Range(0, 16) where field[a, b] == 0 select (a, b)).First();
        field[f, p] = solution[f, p];
        Assert.Equal(1, Check.Sucube_test_solution(field, solution));
        field[f, p] = solution[f, p] % 16 + 1;
        Assert.Equal(0, Check.Sucube_test_solution(field, solution));

        int[,] solved = new int[7, 16];
        for (int a = 1; a <= 6; a++)
            for (int b = 0; b < 16; b++) solved[a, b] = Math.Abs(solution[a, b]);
        Assert.True(Check.Sucube_finished(solved));
        solved[6, 15] = 0;
        Assert.False(Check.Sucube_finished(solved));
    }
}
