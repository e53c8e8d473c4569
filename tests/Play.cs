using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's objects are global, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program afresh at the main menu, with an empty save folder.
/// </summary>
public abstract class Play : IDisposable
{
    protected readonly string folder = Directory.CreateTempSubdirectory("karla").FullName;

    protected Play()
    {
        Application.persistentDataPath = folder;
        Engine.Start("MainMenu");
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    protected static GameManager manager => GameObject.Find("GameManager").GetComponent<GameManager>();

    protected static string scene => SceneManager.GetActiveScene().name;

    protected static void Type(params string[] lines)
    {
        foreach (string line in lines)
        {
            Engine.Type(line);
        }
    }

    protected static bool shown(string name)
    {
        return GameObject.Find(name);
    }

    protected static string text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    protected static string sprite(string name)
    {
        return GameObject.Find(name).GetComponent<Image>().sprite.name;
    }

    /// <summary>
    /// The text on the reply button that shows this answer, wherever the shuffle put it.
    /// </summary>
    protected static string reply(string answer)
    {
        return shownTexts("Question").Single(t => t.EndsWith(". " + answer));
    }

    /// <summary>
    /// The texts on the shown children of a container, each on the child's own child 0.
    /// </summary>
    protected static string[] shownTexts(string container)
    {
        return GameObject.Find(container).transform.Cast<Transform>().Where(t => t.gameObject.activeSelf && t.childCount > 0)
            .Select(t => t.GetChild(0).GetComponent<Text>().text).ToArray();
    }

    /// <summary>
    /// What the clicks of a line print, such as a sound or a web address.
    /// </summary>
    protected static string printed(string line)
    {
        TextWriter screen = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Engine.Type(line);
        Console.SetOut(screen);
        return output.ToString();
    }
}
