/*
 * Escape toggles a pause menu, with isPaused recording which action comes next. Pausing shows the
 * menu and sets Time.timeScale to 0. Resuming hides the menu and sets it back to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class MenuPause : MonoBehaviour
{

    public GameObject MenuPauseUI;
    public GameObject UIoptions;

    private bool isPaused = false;
    
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (isPaused)
            {
                Reprendre();

            }
            else 
            {
                Pause();
            }
        }
    }

    public void Reprendre()

    {
        MenuPauseUI.SetActive(false);
        Time.timeScale = 1f;
        isPaused = false;
    }
    void Pause()

    {
        MenuPauseUI.SetActive(true);
        Time.timeScale = 0f;
        isPaused = true;
    }

     public void ouvrirMainMenu()
    {
          // Time.timeScale survives scene loads, so it is reset before going to MainMenu;
          // otherwise that scene would start frozen.
          Time.timeScale = 1f;
        SceneManager.LoadScene("MainMenu");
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
