/*
 * Drives the crossword scene end to end through the Play harness. Each test types clicks and
 * words, then reads back cell sprites, cell letters, the clue, the answer choices and the saved
 * records. The helpers turn a word of the set into the names of its cell objects, read the letters
 * shown in those cells, and list the active choices. The tests cover the opening state, selecting
 * a word and stepping clues, scoring once per right word, solving the whole set, keeping words
 * across leaving and restarting, and the back button.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CrossWordTests : Play
{
    // The theme's words, from a holder of the test's own.
    static List<CrosswordHolder.Cross> words => new CrosswordHolder().getCrossGame();

    /// <summary>
    /// A word runs down when its start and end columns match; otherwise it runs across. For
    /// example, a three-letter word with both columns at 8 and lineStart 3 gives Cell8,3, Cell8,4
    /// and Cell8,5.
    /// </summary>
    static IEnumerable<string> cells(CrosswordHolder.Cross c)
    {
        return Enumerable.Range(0, c.word.Length).Select(i => c.columnStart == c.columnEnd ? "Cell" + c.columnStart + "," + (c.lineStart + i) : "Cell" + (c.columnStart + i) + "," + c.lineStart);
    }

    /// <summary>
    /// Joins the text of child 0 of each cell in word order, so an untouched word reads as "" and a
    /// filled one reads back as the word.
    /// </summary>
    static string letters(CrosswordHolder.Cross c)
    {
        return string.Concat(cells(c).Select(cell => GameObject.Find(cell).transform.GetChild(0).GetComponent<Text>().text));
    }

    /// <summary>
    /// Only active choices count, and sorting makes the comparison independent of their child
    /// order.
    /// </summary>
    static string[] answers()
    {
        return GameObject.Find("Answers").transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.GetComponent<Text>().text).OrderBy(t => t).ToArray();
    }

    [Fact]
    public void Opening_ShowsTheThemeAndOnlyItsEmptyCells()
    {
        Type("Play", "Fish", "ΣΤΑΥΡΟΛΕΞΟ");
        Assert.Equal("Τα ψάρια της λίμνης", text("ThemeTitle"));
        Assert.Equal("FishTheme", sprite("ThemeImage"));
        Assert.Equal("ΕΥΚΟΛΟ", GameObject.Find("Badge").transform.GetChild(0).GetComponent<Text>().text);
        Assert.Equal(Color.green, GameObject.Find("Frame").GetComponent<Outline>().effectColor);
        // Every object named "Cell…" in the scene, sorted the same way as the expected list, so an
        // extra cell or a missing one both fail.
        string[] shownCells = Object.FindObjectsOfType<GameObject>().Select(go => go.name).Where(name => name.StartsWith("Cell")).OrderBy(name => name).ToArray();
        // Distinct makes a cell shared by two crossing words count once.
        Assert.Equal(words.SelectMany(cells).Distinct().OrderBy(name => name), shownCells);
        Assert.All(words, c => Assert.Equal(string.Empty, letters(c)));
    }

    [Fact]
    public void ClickingACell_ShowsItsWordsClueAndNextWordTheFirstNotAnswered()
    {
        // Clicking Cell8,3 selects words[2], so all of its cells get the selected sprite while
        // Cell4,0, outside it, keeps the plain one.
        Type("Play", "Human", "ΣΤΑΥΡΟΛΕΞΟ", "Cell8,3");
        CrosswordHolder.Cross psarades = words[2];
        Assert.All(cells(psarades), cell => Assert.Equal("SelectedRectangle", sprite(cell)));
        Assert.Equal("Rectangle", sprite("Cell4,0"));
        Assert.Equal("Το κύριο επάγγελμα των παρακάρλιων κατοίκων", text("Clue"));
        Assert.Equal(new[] { "ΓΕΩΡΓΟΙ", "ΕΜΠΟΡΟΙ", "ΨΑΡΑΔΕΣ" }, answers());

        // With nothing answered yet, NextWord moves the clue to the next unanswered word; after
        // one is answered, the following NextWord gives a further clue.
        Type("NextWord");
        Assert.Equal("Κόλπος στον οποίο κατέληξαν τα νερά της Κάρλας", text("Clue"));
        Type("ΠΑΓΑΣΗΤΙΚΟΣ", "NextWord");
        Assert.Equal("Είναι η Δρακότρυπα", text("Clue"));
    }

    [Fact]
    public void Answers_WriteTheWordAndOnlyTheRightOneScoresOnce()
    {
        // Cell12,1 selects words[3]; typing its answer fills the cells, shows one point and writes
        // the word into player.fun in the test folder.
        Type("Play", "Human", "ΣΤΑΥΡΟΛΕΞΟ", "Cell12,1", "ΚΑΜΑΚΙ");
        Assert.Equal("ΚΑΜΑΚΙ", letters(words[3]));
        Assert.Equal("1 ΒΑΘΜΟΙ", text("Score"));
        Assert.Contains("ΚΑΜΑΚΙ", File.ReadAllText(Path.Combine(folder, "player.fun")));
        // The same right word typed again adds no point.
        Type("ΚΑΜΑΚΙ");
        Assert.Equal(1, manager.points);

        // A wrong choice is still written into the cells, but it scores nothing.
        Type("Cell8,3", "ΓΕΩΡΓΟΙ");
        Assert.Equal("ΓΕΩΡΓΟΙ", letters(words[2]));
        Assert.Equal(1, manager.points);

        // Right after wrong: the point once, and saved.
        Type("Cell8,3", "ΨΑΡΑΔΕΣ", "Cell8,3", "ΨΑΡΑΔΕΣ");
        Assert.Equal(2, manager.points);
        // gamesCrossPlayed[0] is the crossword record read back from disk, and the later right
        // word is stored there as answered.
        Assert.Contains(SaveSystem.LoadPlayer().gamesCrossPlayed[0].crossPlayed, c => c.word == "ΨΑΡΑΔΕΣ" && c.answered);
    }

    [Fact]
    public void SolvingEveryWord_RecordsTheCrossWordSolved()
    {
        Type("Play", "Human", "ΣΤΑΥΡΟΛΕΞΟ");
        foreach (CrosswordHolder.Cross c in words)
        {
            Assert.False(shown("Solved"));
            // Each word is typed twice, so the second typing also checks that a repeat adds
            // nothing; Solved must stay hidden until the last word.
            Type("NextWord", c.word, c.word);
        }
        Assert.True(shown("Solved"));
        Assert.False(shown("QuestionPanel"));
        // The record is looked up under "BirdsEASY" and carries the ended flag once every word is
        // right.
        Assert.True(manager.checkCrossExist(words[0], "BirdsEASY").ended);
        Assert.Equal(6, manager.points);

        Type("Back");
        // Back on the theme screen, child 1 of the crossword button becomes active for a solved
        // crossword.
        Assert.True(GameObject.Find("CrossWordButton(Clone)").transform.GetChild(1).gameObject.activeSelf);
        Type("ΣΤΑΥΡΟΛΕΞΟ");
        Assert.True(shown("Solved"));

        // Played again after a restart: no points, but a right word is kept for the next run.
        Type("Restart", "NextWord", words[0].word);
        // Starts the program again at the main menu with the same save folder, so what remains
        // comes from the saved file.
        Engine.Start("MainMenu");
        Type("Play", "Human", "ΣΤΑΥΡΟΛΕΞΟ");
        Assert.Equal(words[0].word, letters(words[0]));
        Assert.Equal(6, manager.points);
    }

    [Fact]
    public void AnsweredWords_AreThereAfterLeavingAndAfterARestart()
    {
        // Only words[0] is answered before leaving with Back and reopening the crossword.
        Type("Play", "Karla", "ΣΤΑΥΡΟΛΕΞΟ", "NextWord", "ΑΝΑΧΩΜΑΤΑ", "Back", "ΣΤΑΥΡΟΛΕΞΟ");
        Assert.Equal("ΑΝΑΧΩΜΑΤΑ", letters(words[0]));
        Assert.Equal(string.Empty, letters(words[1]));

        // A restart from the main menu reloads the save, and the answered word is drawn again.
        Engine.Start("MainMenu");
        Type("Play", "Karla", "ΣΤΑΥΡΟΛΕΞΟ");
        Assert.Equal("ΑΝΑΧΩΜΑΤΑ", letters(words[0]));
        // words[0] is answered, so NextWord goes to words[1], the first word still open.
        Type("NextWord");
        Assert.Equal(words[1].question.question, text("Clue"));
    }

    [Fact]
    public void Restart_ClearsTheLettersAndTheSavedWords()
    {
        // Restart empties the cells and removes the record of the typed word, so the lookup
        // returns null.
        Type("Play", "Birds", "ΣΤΑΥΡΟΛΕΞΟ", "NextWord", "Σταχτοτσικνιάς", "Restart");
        Assert.Equal(string.Empty, letters(words[0]));
        Assert.Null(manager.checkCrossQuestionExistG("BirdsEASY", words[0]));

        // A wrong word after the restart is not taken as answered.
        Type("NextWord", "Πορφυροπουλάδα");
        // After the wrong word the record exists again, but it is not marked answered.
        Assert.False(manager.checkCrossQuestionExistG("BirdsEASY", words[0]).answered);

        Engine.Start("MainMenu");
        Type("Play", "Birds", "ΣΤΑΥΡΟΛΕΞΟ");
        // Because the word was wrong, nothing is drawn back in after a restart.
        Assert.Equal(string.Empty, letters(words[0]));
    }

    [Fact]
    public void Back_OpensBaseScene()
    {
        // Back leaves the crossword for the theme's question screen.
        Type("Play", "Flowers", "ΣΤΑΥΡΟΛΕΞΟ", "Back");
        Assert.Equal("BaseScene", scene);
    }
}
