using System.Collections.Generic;
using Xunit;

public class CrosswordHolderTests : Play
{
    [Theory]
    [InlineData("Human")]
    [InlineData("Birds")]
    [InlineData("Karla")]
    [InlineData("Fish")]
    [InlineData("Animals")]
    [InlineData("Flowers")]
    public void EachSet_FitsTheGridAndCrossingsShareTheirLetter(string theme)
    {
        // The theme is set before the holder is built, so the holder draws that theme's set.
        manager.theme = theme;
        CrosswordHolder holder = new CrosswordHolder();
        Dictionary<(int, int), char> cells = new Dictionary<(int, int), char>();
        foreach (CrosswordHolder.Cross c in holder.getCrossGame())
        {
            Assert.True(c.columnStart == c.columnEnd || c.lineStart == c.lineEnd, c.word);
            // Only one of the two differences is non-zero; for example, columns 2 to 7 on one line
            // give 7 − 2 + 0 + 1 = 6 letters.
            Assert.Equal(c.word.Length, c.columnEnd - c.columnStart + c.lineEnd - c.lineStart + 1);
            Assert.InRange(c.columnEnd, 0, 20);
            Assert.InRange(c.lineEnd, 0, 13);
            Assert.Equal(c.word, c.question.answer1);
            for (int i = 0; i < c.word.Length; i++)
            {
                (int, int) cell = c.columnStart == c.columnEnd ? (c.columnStart, c.lineStart + i) : (c.columnStart + i, c.lineStart);
                // The dictionary keeps the letter an earlier word put in each (column, line) cell,
                // so a key seen again is a crossing and must hold the same letter.
                if (cells.TryGetValue(cell, out char letter))
                {
                    Assert.True(letter == c.word[i], c.word + " crosses another word at " + cell);
                }
                cells[cell] = c.word[i];
            }
        }
    }

    [Fact]
    public void GetSpecificWord_MatchesTheWordExactly()
    {
        manager.theme = "Birds";
        CrosswordHolder holder = new CrosswordHolder();
        List<CrosswordHolder.Cross> set = holder.getCrossGame();
        // Assert.Same requires the lookup to return the very instance in the set; the capitalised
        // spelling without the accent finds nothing, so matching is exact.
        Assert.Same(set[2], holder.getSpecificWord("Καταφύγιο"));
        Assert.Null(holder.getSpecificWord("ΚΑΤΑΦΥΓΙΟ"));
    }
}
