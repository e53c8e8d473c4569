/*
 * Checks the main menu: the score text loaded from a save, a single GameManager kept across
 * scenes, the credits panel toggle and the address its button prints, choosing a theme, and
 * progress that survives a restart while a broken save starts from zero.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MainMenu_ShowsSavedPointsAndKeepsOneGameManager()
    {
        manager.points = 5;
        manager.SavePlayer();
        Engine.Start("MainMenu");
        GameManager kept = manager;
        Assert.Equal("5 βαθμοί", text("Score"));

        Type("Play");
        Assert.Equal("ThemesScene", scene);
        Type("Back");
        Assert.Equal("MainMenu", scene);
        // Passing true to FindObjectsOfType also counts inactive objects, so this proves one
        // manager, the same one, after leaving the menu and coming back.
        Assert.Same(kept, Assert.Single(Object.FindObjectsOfType<GameManager>(true)));
        Assert.Equal("5 βαθμοί", text("Score"));
    }

    [Fact]
    public void Credits_ToggleThePanelAndOpenThePartnerSchool()
    {
        Assert.False(shown("CreditsPanel"));
        Type("Credits");
        Assert.True(shown("CreditsPanel"));
        Assert.Contains("http://www.partner-school.example/about-the-programme/", printed("Visit"));
        Type("Credits");
        Assert.False(shown("CreditsPanel"));
        // With the panel hidden, the Visit button cannot be found and clicking it only prints the
        // harness message.
        Assert.Contains("no button \"Visit\"", printed("Visit"));
    }

    [Fact]
    public void ChoosingATheme_SetsItAndOpensBaseScene()
    {
        Type("Play", "Fish");
        Assert.Equal("Fish", manager.theme);
        Assert.Equal("BaseScene", scene);
        Assert.Equal("Τα ψάρια της λίμνης", text("ThemeTitle"));
    }

    [Fact]
    public void Progress_IsThereAfterARestartAndABrokenSaveStartsFromZero()
    {
        // Question 1 of Karla answered right, through its reply button wherever the shuffle put
        // it.
        Type("Play", "Karla", "1");
        Type(reply("Αναχώματα"));
        Engine.Start("MainMenu");
        Assert.Equal("1 βαθμοί", text("Score"));
        manager.theme = "Karla";
        Assert.Equal(1, manager.checkExist("1", "ΕΥΚΟΛΟ"));

        // Text that is not JSON fails to load, so the next start shows zero points.
        File.WriteAllText(Path.Combine(folder, "player.fun"), "not json");
        Engine.Start("MainMenu");
        Assert.Equal("0 βαθμοί", text("Score"));
    }
}
