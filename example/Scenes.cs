/*
 * Builds the objects of one named scene into the live hierarchy in place of a scene file. Each
 * case creates GameObjects through make, adds the script components, fills their fields and binds
 * button listeners as an Inspector would. Engine calls Build once a scene becomes active and then
 * sends Awake and Start to whatever appeared, so every field set here is in place before those
 * methods run. The helpers each make one named object under a parent, and the order they are
 * called fixes each object's child index. Objects built with SetActive(false) stay out of
 * FindObjectsOfType, Engine.click and Engine.Screen until something turns them on.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Each scene's objects, components, children and the values the Inspector would hold, as far
/// as the scripts look them up, bind or index them. Sprites are named placeholders.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// An unknown name matches no case and builds nothing, so Engine finds no new objects and sends
    /// Awake and Start to none.
    /// </summary>
    public static void Build(string scene)
    {
        switch (scene)
        {
            case "MainMenu": MainMenu(); break;
            case "ThemesScene": ThemesScene(); break;
            case "BaseScene": BaseScene(); break;
            case "CrossWord": CrossWord(); break;
            case "Drag": Drag(); break;
        }
    }

    static void MainMenu()
    {
        GameObject manager = make("GameManager", null);
        // Tagged so that GameObject.FindGameObjectsWithTag("Manager") returns it while active; no
        // other object built in this file carries a tag.
        manager.tag = "Manager";
        manager.AddComponent<GameManager>();
        label("Score", null, string.Empty);
        GameObject level = make("LevelManager", null);
        // Both scripts share one object, and the buttons below bind their methods as delegates, so
        // a click calls the method on these very instances.
        Levelmanager levelmanager = level.AddComponent<Levelmanager>();
        CreditsScript credits = level.AddComponent<CreditsScript>();
        button("Play", null, levelmanager.playButton);
        button("Credits", null, credits.toogleCredits);
        // Assigned after the buttons are bound, which is enough because the delegate holds the
        // method, not the field, and Awake and Start only run after Build returns.
        credits.creditsPanel = make("CreditsPanel", null);
        // Visit sits under CreditsPanel, so while the panel is inactive Visit is inactive in the
        // hierarchy and Engine.click cannot find it.
        button("Visit", credits.creditsPanel.transform, credits.visitZalnovik);
    }

    static void ThemesScene()
    {
        label("Score", null, string.Empty);
        Levelmanager level = make("LevelManager", null).AddComponent<Levelmanager>();
        foreach (string theme in new[] { "Human", "Birds", "Karla", "Fish", "Animals", "Flowers" })
        {
            // A foreach variable is fresh on each pass, so each lambda keeps its own theme:
            // clicking "Birds" calls level.loadTheme("Birds").
            button(theme, null, () => level.loadTheme(theme));
        }
        button("Back", null, level.toMainMenu);
    }

    static void BaseScene()
    {
        label("Score", null, string.Empty);
        Levelmanager level = make("LevelManager", null).AddComponent<Levelmanager>();
        ThemeQuestionManager quiz = make("ThemeQuestionManager", null).AddComponent<ThemeQuestionManager>();
        // Each list holds placeholder sprites in the order named, so an index picks a name:
        // difBtns[0] is GreenArrow, which the Harder button below shows.
        quiz.themeImages = sprites("HumanTheme", "BirdsTheme", "FishTheme", "AnimalsTheme", "FlowersTheme", "KarlaTheme");
        quiz.difBtns = sprites("GreenArrow", "YellowBackArrow", "YellowArrow", "RedBackArrow");
        quiz.textColors = new List<Color> { Color.green, Color.yellow, Color.red };
        quiz.difficultyColorSprite = sprites("EasyButton", "MediumButton", "HardButton", "CrossWordButton");
        quiz.backDifButtons = sprites("GreenBack", "YellowBack", "RedBack");

        // Selections: title, picture, the easy, medium and hard panels, the difficulty title and
        // arrows.
        quiz.Selections = make("Selections", null);
        Transform selections = quiz.Selections.transform;
        quiz.themeText = label("ThemeTitle", selections, string.Empty);
        quiz.themeImage = picture("ThemeImage", selections, null).gameObject;
        foreach (string panel in new[] { "Easy", "Medium", "Hard" })
        {
            // Three objects share the name Buttons, one under each panel;
            // GameObject.Find("Buttons") returns the first live active one, the one under Easy,
            // because the live list keeps creation order.
            make("Buttons", make(panel, selections).transform);
        }
        quiz.difficultyText = label("DifficultyTitle", selections, "ΕΥΚΟΛΕΣ ΕΡΩΤΗΣΕΙΣ");
        // The title starts green, the same colour as textColors[0].
        quiz.difficultyText.color = Color.green;
        quiz.difficultyButtons = make("DifficultyButtons", selections);
        button("Harder", quiz.difficultyButtons.transform, () => quiz.changeDifficulty(1)).AddComponent<Image>().sprite = quiz.difBtns[0];
        GameObject easier = button("Easier", quiz.difficultyButtons.transform, () => quiz.changeDifficulty(0));
        easier.AddComponent<Image>();
        // Easier starts inactive, so only Harder can be clicked at first; Easier's Image has no
        // sprite, so Screen would print no <...> for it.
        easier.SetActive(false);

        // Out of sight: the two button prefabs and the places they are put.
        Transform templates = make("Templates", null).transform;
        // Everything under Templates is inactive in the hierarchy, so neither the prefabs nor the
        // positions show on the screen or can be clicked, though each keeps activeSelf true.
        templates.gameObject.SetActive(false);
        // questionButton gives each prefab Label as child 0, Lit as child 1 and Unlit as child 2;
        // a copy can then be clicked by typing its label's text, since Engine.click checks child
        // 0's Text.
        quiz.selectionBtnPrefab = questionButton("QuestionButton", templates);
        quiz.selectionCrossBtnPrefab = questionButton("CrossWordButton", templates);
        // Range(0, 5) yields 0 to 4, giving five transforms named Position0 to Position4.
        quiz.selectionPos = Enumerable.Range(0, 5).Select(i => make("Position" + i, templates).transform).ToList();

        quiz.QuestionTitleContainer = make("QuestionTitle", null);
        // Title is child 0 of QuestionTitle and Back is child 1, whose sprite is
        // backDifButtons[0], GreenBack.
        label("Title", quiz.QuestionTitleContainer.transform, string.Empty).color = Color.green;
        button("Back", quiz.QuestionTitleContainer.transform, quiz.goToQuestions).AddComponent<Image>().sprite = quiz.backDifButtons[0];
        quiz.QuestionTitleContainer.SetActive(false);

        // The question: its text, four replies, and the photo at child 5.
        quiz.questionContainer = make("Question", null);
        Transform question = quiz.questionContainer.transform;
        quiz.QuestionText = label("QuestionText", question, string.Empty);
        // reply puts the Text on child 0, so a reply can be clicked by typing the text it shows.
        quiz.reply1Text = reply("Reply1", question);
        quiz.reply2Text = reply("Reply2", question);
        quiz.reply3Text = reply("Reply3", question);
        quiz.reply4Text = reply("Reply4", question);
        button("Photo", question, quiz.toogleQuestionImage).AddComponent<Image>();
        quiz.questionContainer.SetActive(false);
        // The small Photo button and this full panel call the same method, so either click toggles
        // the large picture.
        quiz.bigImagePanel = button("PhotoPanel", null, quiz.toogleQuestionImage);
        picture("Image", quiz.bigImagePanel.transform, null);
        quiz.bigImagePanel.SetActive(false);

        // The matching question: its text, four pictures and four labels.
        quiz.AntistixiaContainer = make("Matching", null);
        label("MatchingText", quiz.AntistixiaContainer.transform, string.Empty);
        Transform pictures = make("Pictures", quiz.AntistixiaContainer.transform).transform;
        Transform labels = make("Labels", quiz.AntistixiaContainer.transform).transform;
        for (int i = 1; i <= 4; i++)
        {
            // A null listener leaves onClick empty, so clicking a picture or a label does nothing
            // unless some script adds a listener.
            button("Picture" + i, pictures, null).AddComponent<Image>();
            reply("Label" + i, labels).AddComponent<Image>();
        }
        quiz.AntistixiaContainer.SetActive(false);

        // The result: its text, the info text with three pictures, and the way on.
        quiz.resultsContainer = make("Results", null);
        label("ResultText", quiz.resultsContainer.transform, string.Empty);
        // InfoText lies inside InfoScroll, and the three result pictures become children of the
        // InfoText object itself.
        Text info = label("InfoText", make("InfoScroll", quiz.resultsContainer.transform).transform, string.Empty);
        for (int i = 1; i <= 3; i++)
        {
            GameObject result = button("ResultPicture" + i, info.transform, null);
            result.AddComponent<Image>();
            // result is declared inside the loop body, so each lambda keeps its own object:
            // clicking ResultPicture2 calls openImage with ResultPicture2.
            result.GetComponent<Button>().onClick.AddListener(() => quiz.openImage(result));
        }
        button("Next", quiz.resultsContainer.transform, quiz.displayNextQuestion);
        quiz.resultsContainer.SetActive(false);
        quiz.resultPanelImage = make("ResultImagePanel", null);
        Image enlarged = picture("Image", quiz.resultPanelImage.transform, null);
        // Clicking the enlarged panel passes its Image child, not the panel, to openImage.
        quiz.resultPanelImage.AddComponent<Button>().onClick.AddListener(() => quiz.openImage(enlarged.gameObject));
        quiz.resultPanelImage.SetActive(false);

        Transform sounds = make("Sounds", null).transform;
        // In this build, Play only prints the source's object name, for example "(sound
        // HappyClick)".
        quiz.happyClick = make("HappyClick", sounds).AddComponent<AudioSource>();
        quiz.errorClick = make("ErrorClick", sounds).AddComponent<AudioSource>();
        quiz.correctClick = make("CorrectClick", sounds).AddComponent<AudioSource>();

        button("Themes", null, level.toThemes);
    }

    /// <summary>
    /// Levelmanager, CrosswordHolder and CrossWordManager share one object, so GetComponent on any
    /// of them reaches the other two.
    /// </summary>
    static void CrossWord()
    {
        label("Score", null, string.Empty);
        GameObject level = make("LevelManager", null);
        level.AddComponent<Levelmanager>();
        level.AddComponent<CrosswordHolder>();
        CrossWordManager cross = level.AddComponent<CrossWordManager>();
        // This theme order differs from BaseScene's, because each manager indexes its own list.
        cross.themeImages = sprites("HumanTheme", "BirdsTheme", "KarlaTheme", "FishTheme", "AnimalsTheme", "FlowersTheme");
        cross.crossRectangles = sprites("Rectangle", "SelectedRectangle");
        cross.bg1 = new Sprite { name = "Background" };
        cross.bg2 = new Sprite { name = "PlayingBackground" };
        // The background starts with bg1, named Background; bg2 is held ready under the name
        // PlayingBackground.
        cross.bg = picture("Background", null, cross.bg1);
        cross.themeText = label("ThemeTitle", null, string.Empty);
        cross.themeImage = picture("ThemeImage", null, null).gameObject;
        GameObject difficulty = make("Difficulty", null);
        make("Frame", difficulty.transform).AddComponent<Outline>();
        cross.dificultyImage = picture("Badge", difficulty.transform, null).gameObject;
        label("Text", cross.dificultyImage.transform, string.Empty);
        cross.topRight = picture("TopRight", null, new Sprite { name = "TopRight" }).gameObject;

        // The grid: 21 columns of 14 cells, each a picture with its letter as child 0.
        cross.crossWordComponents = make("Grid", null);
        // 21 columns times 14 rows gives 294 cells, each named by column then row, so "Cell3,5" is
        // column 3, row 5, and each starts with crossRectangles[0], Rectangle.
        for (int column = 0; column < 21; column++)
        {
            Transform cells = make("Column" + column, cross.crossWordComponents.transform).transform;
            for (int row = 0; row < 14; row++)
            {
                label("Letter", picture("Cell" + column + "," + row, cells, cross.crossRectangles[0]).transform, string.Empty);
            }
        }

        // The clue: its picture, its text and three answers; then the next word's button.
        cross.crossWordContainer = make("CrossWordContainer", null);
        GameObject panel = make("QuestionPanel", cross.crossWordContainer.transform);
        picture("CluePicture", panel.transform, null);
        label("Clue", panel.transform, string.Empty);
        Transform answers = make("Answers", panel.transform).transform;
        for (int i = 1; i <= 3; i++)
        {
            // These answers carry their Text on the button object itself, so Engine.click matches
            // them on the object's own text rather than a child's.
            button("Answer" + i, answers, null).AddComponent<Text>();
        }
        // The clue panel is hidden at start, leaving NextWord as the visible way into the grid.
        panel.SetActive(false);
        button("NextWord", cross.crossWordContainer.transform, () => cross.playCrossWord(-1));

        cross.solvedText = label("Solved", null, "ΜΠΡΑΒΟ! ΛΥΣΑΤΕ ΤΟ ΣΤΑΥΡΟΛΕΞΟ").gameObject;
        // The solved message is kept as its GameObject and hidden at start.
        cross.solvedText.SetActive(false);
        button("Restart", null, cross.restartCross);
        button("Back", null, cross.goToGames);
    }

    static void Drag()
    {
        // The box stays at the origin with gravityScale 1 and a 1 by 1 collider, so
        // Physics2D.OverlapPoint hits within 0.5 on each axis: a touch at 0.4 -0.3 hits it and one
        // at 0.6 0 misses.
        GameObject box = make("Box", null);
        box.AddComponent<Rigidbody2D>();
        box.AddComponent<BoxCollider2D>();
        box.AddComponent<DragScript>();
    }

    static GameObject make(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        // A null parent leaves the object at the root, where Engine.Screen starts printing.
        go.transform.SetParent(parent);
        return go;
    }

    static Text label(string name, Transform parent, string text)
    {
        Text label = make(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static Image picture(string name, Transform parent, Sprite sprite)
    {
        Image picture = make(name, parent).AddComponent<Image>();
        picture.sprite = sprite;
        return picture;
    }

    /// <summary>
    /// A null onClick leaves the event empty, so the button is found by name but does nothing until
    /// a listener is added.
    /// </summary>
    static GameObject button(string name, Transform parent, UnityAction onClick)
    {
        GameObject go = make(name, parent);
        Button button = go.AddComponent<Button>();
        if (onClick != null)
        {
            button.onClick.AddListener(onClick);
        }
        return go;
    }

    // A reply or label: a button whose text is its child 0.
    static GameObject reply(string name, Transform parent)
    {
        GameObject go = button(name, parent, null);
        label("Text", go.transform, string.Empty);
        return go;
    }

    // A question button's prefab: its label, then the lit and unlit marks, both off.
    static GameObject questionButton(string name, Transform parent)
    {
        GameObject go = button(name, parent, null);
        go.AddComponent<Image>();
        label("Label", go.transform, string.Empty);
        picture("Lit", go.transform, new Sprite { name = "Lit" }).gameObject.SetActive(false);
        picture("Unlit", go.transform, new Sprite { name = "Unlit" }).gameObject.SetActive(false);
        return go;
    }

    static List<Sprite> sprites(params string[] names)
    {
        // Each call makes new Sprite objects, so two scenes that name the same sprite never share
        // one.
        return names.Select(name => new Sprite { name = name }).ToList();
    }
}
