/*
 * Public methods load the Major_ish scene, quit the application, or show and hide the UIoptions
 * panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public GameObject UIoptions;

    public void PlayGame()
    {
        SceneManager.LoadScene("Major_ish");
    }

    public void Quit()
    {
       Application.Quit() ;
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
