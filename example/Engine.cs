using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the active scene, calls Awake, Start and Update, turns a typed line
/// into a click or a touch, and prints the screen as text.
/// </summary>
public static class Engine
{
    static string built;

    /// <summary>
    /// A fresh start: every object goes, then the scene is built.
    /// </summary>
    public static void Start(string scene)
    {
        foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>(true))
        {
            UnityEngine.Object.Destroy(go);
        }
        SceneManager.LoadScene(scene);
        build();
    }

    static void build()
    {
        built = SceneManager.GetActiveScene().name;
        GameObject[] before = UnityEngine.Object.FindObjectsOfType<GameObject>(true);
        Scenes.Build(built);
        GameObject[] made = UnityEngine.Object.FindObjectsOfType<GameObject>(true).Except(before).ToArray();
        foreach (GameObject go in made)
        {
            go.SendMessage("Awake");
        }
        foreach (GameObject go in made.Where(go => go))
        {
            go.SendMessage("Start");
        }
    }

    /// <summary>
    /// One frame: "touch began|moved|ended|canceled X Y" touches the screen, any other line
    /// clicks the button it names; then Update runs, and a scene that was loaded is built.
    /// </summary>
    public static void Type(string line)
    {
        string[] words = line.Split(' ');
        if (words.Length == 4 && words[0] == "touch")
        {
            Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase>(words[1], true), position = new Vector2(float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture)) } };
        }
        else
        {
            click(line);
        }
        foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            go.SendMessage("Update");
        }
        Input.touches = new Touch[0];
        if (SceneManager.GetActiveScene().name != built)
        {
            build();
        }
    }

    /// <summary>
    /// An active button whose object has that name, else one whose own Text or first child's
    /// Text shows it.
    /// </summary>
    static void click(string name)
    {
        Button[] buttons = UnityEngine.Object.FindObjectsOfType<Button>();
        Button button = buttons.FirstOrDefault(b => b.gameObject.name == name)
            ?? buttons.FirstOrDefault(b => shows(b.gameObject, name) || (b.transform.childCount > 0 && shows(b.transform.GetChild(0).gameObject, name)));
        if (button == null)
        {
            Console.WriteLine("(no button \"" + name + "\" on the screen)");
            return;
        }
        try
        {
            button.onClick.Invoke();
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }

    static bool shows(GameObject go, string text)
    {
        Text label = go.GetComponent<Text>();
        return label && label.text == text;
    }

    /// <summary>
    /// Each object active in the hierarchy, indented, with its text, its picture, a mark where it
    /// is a button, and where it has a body its position and gravity.
    /// </summary>
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder("== " + built + " ==\n");
        foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>().Where(go => go.transform.parent == null))
        {
            print(go, 0, screen);
        }
        return screen.ToString();
    }

    static void print(GameObject go, int depth, StringBuilder screen)
    {
        screen.Append(' ', depth * 2).Append(go.name);
        Text text = go.GetComponent<Text>();
        if (text)
        {
            screen.Append(" \"" + text.text + "\"");
        }
        Image image = go.GetComponent<Image>();
        if (image && image.sprite)
        {
            screen.Append(" <" + image.sprite.name + ">");
        }
        if (go.GetComponent<Button>())
        {
            screen.Append(" [button]");
        }
        Rigidbody2D body = go.GetComponent<Rigidbody2D>();
        if (body)
        {
            screen.Append(" at " + (Vector2)go.transform.position + " gravity " + body.gravityScale.ToString(CultureInfo.InvariantCulture));
        }
        screen.AppendLine();
        foreach (Transform child in go.transform)
        {
            if (child.gameObject.activeSelf)
            {
                print(child.gameObject, depth + 1, screen);
            }
        }
    }
}
