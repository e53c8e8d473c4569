/*
 * Exercises GameManager directly on the instance created by the main menu. Question records are
 * keyed by number, difficulty and theme, and crossword word records by crossword name and theme.
 * Points come from the first right answer only, a solved crossword adds no more, and state is
 * written to player.fun and read back by a second manager. The final test shows that a missing or
 * unreadable save leaves the current state alone.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class GameManagerTests : Play
{
    const string easy = "ΕΥΚΟΛΟ";

    [Fact]
    public void AnswerRules_PointsOnlyForAFirstAnswer()
    {
        GameManager gm = manager;
        gm.theme = "Birds";
        // checkExist returns −1 when there is no record, 0 for a wrong answer and 1 for a right
        // one.
        Assert.Equal(-1, gm.checkExist("1", easy));

        gm.addAnswer("1", "Q1", true, 2, easy);
        // The repeated right answer keeps the total at 2, not 4.
        gm.addAnswer("1", "Q1", true, 2, easy);
        Assert.Equal(2, gm.points);
        Assert.Equal(1, gm.checkExist("1", easy));

        // Wrong, then right: marked right, with the points of the right answer.
        gm.addAnswer("2", "Q2", false, 0, easy);
        Assert.Equal(0, gm.checkExist("2", easy));
        // The record turns from 0 to 1, and the points of the right answer are added: 2 + 2 = 4.
        gm.addAnswer("2", "Q2", true, 2, easy);
        Assert.Equal(1, gm.checkExist("2", easy));
        Assert.Equal(4, gm.points);

        // The same number under another difficulty or theme is another question.
        Assert.Equal(-1, gm.checkExist("1", "ΜΕΤΡΙΟ"));
        gm.theme = "Fish";
        Assert.Equal(-1, gm.checkExist("1", easy));
    }

    [Fact]
    public void CrossRecords_PointsForRightWordsUntilSolved()
    {
        GameManager gm = manager;
        gm.theme = "Human";
        CrosswordHolder.Cross first = new CrosswordHolder.Cross { word = "ΚΑΜΑΚΙ" };
        // The second argument acts as the score change: 1 adds a point and marks the word
        // answered.
        gm.addCrossAnswer(first, 1, "BirdsEASY");
        Assert.Equal(1, gm.points);
        Assert.True(gm.checkCrossQuestionExistG("BirdsEASY", first).answered);

        // A wrong word is recorded without points; the right one later scores once.
        gm.addCrossAnswer(new CrosswordHolder.Cross { word = "ΚΑΛΥΒΑ" }, -1, "BirdsEASY");
        Assert.False(gm.checkCrossQuestionExistG("BirdsEASY", new CrosswordHolder.Cross { word = "ΚΑΛΥΒΑ" }).answered);
        Assert.Equal(1, gm.points);
        gm.addCrossAnswer(new CrosswordHolder.Cross { word = "ΚΑΛΥΒΑ" }, 1, "BirdsEASY");
        // After the late right word the total rises from 1 to 2, and the repeat adds nothing.
        gm.addCrossAnswer(new CrosswordHolder.Cross { word = "ΚΑΛΥΒΑ" }, 1, "BirdsEASY");
        Assert.Equal(2, gm.points);

        // A solved crossword gives no more points.
        gm.updateCrossSolved("BirdsEASY");
        Assert.True(gm.checkCrossExist(first, "BirdsEASY").ended);
        // Once updateCrossSolved marks the crossword ended, a right word leaves the total at 2.
        gm.addCrossAnswer(new CrosswordHolder.Cross { word = "ΨΑΡΑΔΕΣ" }, 1, "BirdsEASY");
        Assert.Equal(2, gm.points);

        // Another theme's crossword of the same name is another one.
        gm.theme = "Fish";
        Assert.Null(gm.checkCrossQuestionExistG("BirdsEASY", first));
        gm.theme = "Human";
        // resetCross removes the word records, but the crossword's ended flag stays set.
        gm.resetCross("BirdsEASY");
        Assert.Null(gm.checkCrossQuestionExistG("BirdsEASY", first));
        Assert.True(gm.checkCrossExist(first, "BirdsEASY").ended);
    }

    [Fact]
    public void SaveAndLoad_KeepsPointsAnswersAndWords()
    {
        GameManager gm = manager;
        gm.theme = "Karla";
        gm.addAnswer("3", "Q3", true, 3, "ΔΥΣΚΟΛΟ");
        gm.addCrossAnswer(new CrosswordHolder.Cross { word = "ΕΣΠΑ" }, 1, "BirdsEASY");

        // A new manager on a new object reads the same save file, so 3 + 1 = 4 points come back.
        GameManager other = new GameObject("Other").AddComponent<GameManager>();
        other.theme = "Karla";
        other.LoadPlayer();
        Assert.Equal(4, other.points);
        Assert.Equal(1, other.checkExist("3", "ΔΥΣΚΟΛΟ"));
        Assert.True(other.checkCrossQuestionExistG("BirdsEASY", new CrosswordHolder.Cross { word = "ΕΣΠΑ" }).answered);
    }

    [Fact]
    public void LoadPlayer_MissingOrUnreadableFileKeepsTheState()
    {
        GameManager gm = manager;
        gm.points = 7;
        // A fresh test folder has no save yet, so loading gives null and the manager keeps its 7
        // points.
        Assert.Null(SaveSystem.LoadPlayer());
        gm.LoadPlayer();
        Assert.Equal(7, gm.points);

        // The JSON is cut off before its closing brace, and it is handled the same as a missing
        // file.
        File.WriteAllText(Path.Combine(folder, "player.fun"), "{\"points\": 3");
        Assert.Null(SaveSystem.LoadPlayer());
        gm.LoadPlayer();
        Assert.Equal(7, gm.points);
    }
}
