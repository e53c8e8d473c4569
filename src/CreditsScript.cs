/*
 * Hides the credits panel at scene start, then lets UI callers flip its visibility or open a fixed
 * web page in the browser.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Net.Sockets; 



public class CreditsScript : MonoBehaviour
{

    public GameObject creditsPanel;

    
    void Start()
    {
        
        creditsPanel.SetActive(false);

    }

    public void toogleCredits(){
        // Reads the panel's own active flag, so each call alternates its state.
        if(creditsPanel.activeSelf){
            creditsPanel.SetActive(false);
        }else{
            creditsPanel.SetActive(true);
        }
    }

    public void visitZalnovik(){
        string url = "http://www.partner-school.example/about-the-programme/";
        Application.OpenURL(url);
    }

    
}
