/*
 * Button handlers for the title screen: load SampleScene, quit the application, or show and hide
 * the options panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public GameObject UIoptions;
    

    public void PlayGame()
    {
        SceneManager.LoadScene("SampleScene");
    }

    public void Quit()
    {
        Application.Quit();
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
