/*
 * Checks the question flow inside a theme through clicks: the theme screen with its numbered
 * panels per difficulty, multiple-choice replies in shuffled order, photos and result pictures
 * that enlarge and close, matching pictures to labels, the difficulty arrows and the way back. The
 * helpers find a panel's buttons, read their labels, and read a button's mark. A right answer
 * lights the mark, a wrong one shows the unlit mark, and a question not yet answered shows
 * neither.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class QuizTests : Play
{
    // The buttons of the easy (0), medium (1) or hard (2) panel.
    static Transform[] panel(int difficulty)
    {
        // The panels for easy, medium and hard are children 2, 3 and 4 of Selections, and each
        // panel keeps its buttons under child 0.
        return GameObject.Find("Selections").transform.GetChild(2 + difficulty).GetChild(0).Cast<Transform>().ToArray();
    }

    static string[] labels(int difficulty)
    {
        return panel(difficulty).Select(b => b.GetChild(0).GetComponent<Text>().text).ToArray();
    }

    static string mark(int difficulty, string label)
    {
        Transform button = panel(difficulty).Single(b => b.GetChild(0).GetComponent<Text>().text == label);
        // Child 1 active reads as "lit", otherwise child 2 active reads as "unlit", and neither
        // reads as "none".
        return button.GetChild(1).gameObject.activeSelf ? "lit" : button.GetChild(2).gameObject.activeSelf ? "unlit" : "none";
    }

    static string enlarged(string panel)
    {
        // The enlarged picture is the Image on the panel's child 0.
        return GameObject.Find(panel).transform.GetChild(0).GetComponent<Image>().sprite.name;
    }

    [Fact]
    public void ThemeScreen_ShowsEachThemeWithItsNumberedPanels()
    {
        Type("Play");
        foreach ((string theme, string title) in new[] { ("Human", "Άνθρωπος και Λίμνη"), ("Birds", "Τα πουλιά της λίμνης"), ("Karla", "Η λίμνη Κάρλα επιστρέφει"), ("Fish", "Τα ψάρια της λίμνης"), ("Animals", "Ζώα της λίμνης και του δάσους"), ("Flowers", "Φυτά της λίμνης και του δάσους") })
        {
            // Each theme is opened in turn, and Themes goes back to choose the next one.
            Type(theme);
            Assert.Equal(title, text("ThemeTitle"));
            Assert.Equal(theme + "Theme", sprite("ThemeImage"));
            // Every theme has the same layout: questions 1 and 2 plus the crossword on easy, 3 and
            // 4 on medium, and 5 and 6 on hard.
            Assert.Equal(new[] { "1", "2", "ΣΤΑΥΡΟΛΕΞΟ" }, labels(0));
            Assert.Equal(new[] { "3", "4" }, labels(1));
            Assert.Equal(new[] { "5", "6" }, labels(2));
            Assert.True(shown("Easy"));
            Assert.False(shown("Medium") || shown("Hard"));
            Type("Themes");
        }
    }

    [Fact]
    public void MultipleChoice_ScoresTheRightReplyOnce()
    {
        Type("Play", "Human", "1");
        Assert.Equal("ΕΡΩΤΗΣΗ 1", text("Title"));
        Assert.Equal("Ποιο ήταν το όνομα της Κάρλας στην αρχαιότητα;", text("QuestionText"));
        // Substring(3) drops the reply's three-character prefix, a letter followed by ". " as
        // reply() expects; sorting removes the shuffle.
        Assert.Equal(new[] { "Βοιβηίς", "Δοϊράνη", "Κωπαΐδα", "Παμβώτιδα" }, shownTexts("Question").Select(t => t.Substring(3)).OrderBy(t => t));
        // printed captures the console during the click, where a right reply prints the
        // CorrectClick sound.
        Assert.Contains("(sound CorrectClick)", printed(reply("Βοιβηίς")));
        Assert.Equal("ΣΩΣΤΑ !!!", text("ResultText"));
        Assert.Equal("Στην αρχαιότητα η λίμνη Κάρλα ονομαζόταν Βοιβηίς.", text("InfoText"));
        Assert.Equal("Limni", sprite("ResultPicture1"));
        Assert.False(shown("ResultPicture2"));
        Assert.Equal("1 ΒΑΘΜΟΙ", text("Score"));
        Type("Next");
        Assert.Equal("lit", mark(0, "1"));
        Type("1");
        // Answering the same question right again leaves the points at 1.
        Type(reply("Βοιβηίς"));
        Assert.Equal(1, manager.points);

        // A "-" reply is hidden, wherever the shuffle puts it; a wrong reply scores nothing.
        Type("Next", "Harder");
        // The shuffle changes each time the question opens, so 20 openings check that the "-"
        // reply never shows and that exactly three replies do.
        for (int i = 0; i < 20; i++)
        {
            Type("3");
            Assert.Equal(3, shownTexts("Question").Length);
            Assert.DoesNotContain(shownTexts("Question"), t => t.EndsWith(". -"));
            Type("Back");
        }
        Type("3");
        Type(reply("Έμποροι"));
        Assert.Equal("ΛΑΘΟΣ !", text("ResultText"));
        // The wrong reply shows the wrong-answer text and leaves the points at 1.
        Assert.Equal(1, manager.points);
        Type("Next");
        Assert.Equal("unlit", mark(1, "3"));

        // Right after wrong: its points once, kept for the next run.
        Type("3");
        Type(reply("Ψαράδες"));
        Type("Next", "3");
        Type(reply("Ψαράδες"));
        Engine.Start("MainMenu");
        Type("Play", "Human", "Harder");
        // The right reply is given twice, but the points rise from 1 to 3 only once, and the total
        // and the lit mark both come back from the save.
        Assert.Equal(3, manager.points);
        Assert.Equal("lit", mark(1, "3"));
    }

    [Fact]
    public void PhotoQuestion_EnlargesAndClosesItsPhoto()
    {
        Type("Play", "Human", "2");
        // Question 2 shows a photo, clicking it fills PhotoPanel with the same sprite, and
        // clicking the panel closes it.
        Assert.Equal("Kalyva", sprite("Photo"));
        Type("Photo");
        Assert.Equal("Kalyva", enlarged("PhotoPanel"));
        Type("PhotoPanel");
        Assert.False(shown("PhotoPanel"));
        Type("Back", "1");
        // Question 1 has no photo.
        Assert.False(shown("Photo"));
    }

    [Fact]
    public void Matching_PairsHideAndTheLastPairScores()
    {
        Type("Play", "Human", "Harder");
        // Twenty openings check that the labels always show the same three names, whatever their
        // order, while Picture4 stays hidden.
        for (int i = 0; i < 20; i++)
        {
            Type("4");
            Assert.Equal(new[] { "Δρακότρυπα", "Καλύβα", "Καμάκι" }, shownTexts("Labels").OrderBy(t => t));
            Type("Back");
        }
        Type("4");
        Assert.Equal("Αντιστοίχισε κάθε εικόνα με το όνομά της", text("MatchingText"));
        Assert.False(shown("Picture4"));

        Type("Picture1");
        // A selected picture is drawn at half alpha.
        Assert.Equal(0.5f, GameObject.Find("Picture1").GetComponent<Image>().color.a);
        Type("Καλύβα");
        // A wrong label restores full alpha and hides nothing.
        Assert.Equal(1f, GameObject.Find("Picture1").GetComponent<Image>().color.a);
        Assert.Equal(3, shownTexts("Labels").Length);

        Type("Picture1", "Καμάκι");
        // A right pair hides both the picture and its label.
        Assert.False(shown("Picture1"));
        Assert.Equal(new[] { "Δρακότρυπα", "Καλύβα" }, shownTexts("Labels").OrderBy(t => t));
        // A pair can also be made label first; it scores nothing until the last pair is matched.
        Type("Καλύβα", "Picture2");
        Assert.Equal(0, manager.points);
        Type("Picture3", "Δρακότρυπα");
        Assert.Equal("ΣΩΣΤΑ !!!", text("ResultText"));
        Assert.StartsWith("Το καμάκι ήταν αλιευτικό εργαλείο", text("InfoText"));
        Assert.Equal("Kamaki", sprite("ResultPicture1"));
        Assert.Equal("Drakotrypa", sprite("ResultPicture2"));
        Assert.False(shown("ResultPicture3"));
        // The last pair shows the result with two pictures and adds 2 points.
        Assert.Equal(2, manager.points);
    }

    [Fact]
    public void ResultPicture_EnlargesAndClosesOnTheNextClick()
    {
        // Harder twice reaches the hard panel, where question 5 is.
        Type("Play", "Human", "Harder", "Harder", "5");
        Type(reply("Στον Παγασητικό"));
        Type("ResultPicture2");
        // Clicking result picture 2 enlarges it, and clicking the enlarged panel closes it.
        Assert.Equal("Limni", enlarged("ResultImagePanel"));
        Type("ResultImagePanel");
        Assert.False(shown("ResultImagePanel"));
    }

    [Fact]
    public void Difficulty_ArrowsStepThroughThePanelsEachWithItsMarks()
    {
        Type("Play", "Birds", "1");
        Type(reply("Ο λευκοπελαργός"));
        Type("Next", "Harder");
        // Each step of the arrows sets the manager's difficulty and changes the title text and
        // colour: green for easy, yellow for medium, red for hard.
        Assert.Equal("ΜΕΤΡΙΟ", manager.difficulty);
        Assert.Equal("ΜΕΤΡΙΕΣ ΕΡΩΤΗΣΕΙΣ", text("DifficultyTitle"));
        Assert.Equal(Color.yellow, GameObject.Find("DifficultyTitle").GetComponent<Text>().color);
        Assert.True(shown("Medium") && shown("Easier"));
        Assert.False(shown("Easy") || shown("Hard"));
        // Marks belong to each question, so question 3 shows no mark even though question 1 was
        // answered.
        Assert.Equal("none", mark(1, "3"));
        Type("3");
        Type(reply("Εμπόδιο"));
        Type("Next");
        Assert.Equal("unlit", mark(1, "3"));

        Type("Harder");
        Assert.Equal("ΔΥΣΚΟΛΟ", manager.difficulty);
        Assert.Equal("ΔΥΣΚΟΛΕΣ ΕΡΩΤΗΣΕΙΣ", text("DifficultyTitle"));
        Assert.Equal(Color.red, GameObject.Find("DifficultyTitle").GetComponent<Text>().color);
        Assert.True(shown("Hard"));
        // Hard is the last panel, so the Harder arrow is hidden there.
        Assert.False(shown("Harder") || shown("Medium"));
        Type("5");
        Assert.Equal("Ποιο είδος ερωδιού φωλιάζει σε αποικίες πάνω σε συστάδες δέντρων;", text("QuestionText"));

        // Back from a question returns to the hard panel, and Easier then steps down to medium.
        Type("Back", "Easier");
        Assert.Equal("ΜΕΤΡΙΟ", manager.difficulty);
        Assert.True(shown("Medium") && shown("Harder"));
        Type("Easier");
        Assert.Equal("ΕΥΚΟΛΕΣ ΕΡΩΤΗΣΕΙΣ", text("DifficultyTitle"));
        Assert.Equal(Color.green, GameObject.Find("DifficultyTitle").GetComponent<Text>().color);
        Assert.True(shown("Easy"));
        Assert.False(shown("Easier") || shown("Medium"));
        // The easy panel still shows the lit mark from the right answer given at the start.
        Assert.Equal("lit", mark(0, "1"));
    }

    [Fact]
    public void NextAndBack_ReturnToThePanelAndThemes()
    {
        Type("Play", "Flowers", "1", "Back");
        Assert.True(shown("Selections"));
        // Back from a question hides the question views and shows the panels again; Next from a
        // result does the same.
        Assert.False(shown("Question") || shown("QuestionTitle"));
        Type("1");
        Type(reply("Ο κέδρος"));
        Type("Next");
        Assert.True(shown("Selections"));
        Assert.False(shown("Results"));
        Type("Themes");
        Assert.Equal("ThemesScene", scene);
    }

    [Fact]
    public void CrossWordButton_OpensTheCrossWordAtEasy()
    {
        // The crossword button sits on the easy panel, and the crossword opens with the easy
        // difficulty set.
        Type("Play", "Animals", "Harder", "Easier", "ΣΤΑΥΡΟΛΕΞΟ");
        Assert.Equal("CrossWord", scene);
        Assert.Equal("ΕΥΚΟΛΟ", manager.difficulty);
    }
}
