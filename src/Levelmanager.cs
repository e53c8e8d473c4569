/*
 * Scene navigation buttons. On load it shows the persistent GameManager's score, and it records
 * the chosen theme before opening the game scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Levelmanager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (GameObject.Find("Score"))
        {
            GameObject.Find("Score").GetComponent<Text>().text = GameObject.Find("GameManager").GetComponent<GameManager>().points + " βαθμοί";
        }

    }

    //load game start
    public void playButton()
    {

        SceneManager.LoadScene("ThemesScene");

    }

    //back to main
    public void toMainMenu()
    {

        SceneManager.LoadScene("MainMenu");

    }

    public void toThemes()
    {

        SceneManager.LoadScene("ThemesScene");

    }


    public void loadTheme(string theme)
    {

        // The theme is written to the GameManager that survives scene loads before BaseScene
        // opens, because its lookups filter on it.
        GameObject.Find("GameManager").GetComponent<GameManager>().theme = theme;
        SceneManager.LoadScene("BaseScene");

    }

}
