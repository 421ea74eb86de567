/*
 * Button handlers for a menu that loads SampleScene or MainMenu asynchronously, quits, and shows
 * or hides the story and options panels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public GameObject UIoptions;
    public GameObject histoire;

    void Start()
    {
        // Time.timeScale persists across scene loads, and deadzone and activanimmickey set it to
        // zero, so it is put back to 1 here.
        Time.timeScale = 1f;
    }
    public void Rejouer()
    {
        SceneManager.LoadSceneAsync("SampleScene");
    }

    public void QuitGame()
    {

        Application.Quit();
    }

    public void croix()
    {
        SceneManager.LoadSceneAsync("MainMenu");
        
    }
    
    public void OuvertureHistoire()
    {
        histoire.SetActive(true);
    }
    
    public void Return()
    {
        histoire.SetActive(false);
    }
    
    public void fermerOptions()
    {
        UIoptions.SetActive(false);
    }
    public void Options()
    {
        UIoptions.SetActive(true);
    }
}
