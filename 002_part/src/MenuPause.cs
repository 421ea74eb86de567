using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Pause menu buttons; closing the panel is all that resuming does here, and time is not scaled.
/// </summary>
public class MenuPause : MonoBehaviour
{
    public GameObject MenuPauseUI; //creation de nos deux variables GameObject
    public GameObject UIoptions;

    public void Reprendre() //si on appuie sur le bouton resume
    {
        MenuPauseUI.SetActive(false); //on desactive le menu de pause pour reprendre le jeu et donc retourner au niveau
    }

    public void ouvrirMainMenu() //si on appuie sur Main Menu
    {
        // Leaves the level; anything not saved in the current scene is lost.
        SceneManager.LoadScene("MainMenu"); //Charge la scene "MainMenu"
    }

    public void Quit() //si on appuie sur Quit
    {
        // Has no effect in the editor.
        Application.Quit(); //quitte l'application sur build
    }

    public void fermerOptions() //en appuyant sur la croix du menu option, on ferme celui ci
    {
        UIoptions.SetActive(false);
    }

    public void Options()
    {
        //On appuie sur optionsbutton ce qui ouvre l'optionsUI
        UIoptions.SetActive(true);
    }
}
