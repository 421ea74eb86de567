/*
 * Reprendre hides MenuPauseUI and sets timeScale to 1; the other handlers load MainMenu, quit, or
 * toggle UIoptions.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuPause : MonoBehaviour
{
    public GameObject MenuPauseUI;
    public GameObject UIoptions;
    

    public void Reprendre()
    {
        MenuPauseUI.SetActive(false);
        Time.timeScale = 1f;

    }

    public void ouvrirMainMenu()
    {
            // timeScale is global and survives scene loads, so it is reset first.
            Time.timeScale = 1f;
            SceneManager.LoadScene("MainMenu");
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
