using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Menu of the title scene; the buttons call these public methods, so renaming one breaks its
/// button binding.
/// </summary>
public class MainMenu : MonoBehaviour
{
    public GameObject UIoptions;

    public void PlayGame()
    {
        // The scene name must match an entry in the build settings, or loading fails at runtime.
        SceneManager.LoadScene("Mitarix03");
    }

    public void Quit()
    {
        Debug.Log("Le joueur quitte le jeu !"); //affiche que le jeu se coupe dans la console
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
