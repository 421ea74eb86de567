using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Defeat menu with options and story panels.
/// </summary>
public class Menu : MonoBehaviour
{
    public GameObject UIoptions;
    public GameObject histoire;

    public void Rejouer()
    {
        // Reloads the level from the start; the name must exist in the build settings.
        SceneManager.LoadScene("SceneMitarix"); //Charge la scene "SceneMitarix"
    }

    public void QuitGame() {
        Debug.Log("Le joueur quitte le jeu !"); //affiche que le jeu se coupe dans la console
        // In the editor this call does nothing, so only the log shows the button worked.
        Application.Quit(); //quitte l'application sur build
    }
    
    /// <summary>
    /// Does the same as fermerOptions; both close the options panel.
    /// </summary>
    public void croix()
    {
        UIoptions.SetActive(false); //On enleve l'optionsUI pour retourner au Menu
    }

    //quand on appuie sur le bouton, on ouvre le menu qui contient l'histoire du jeu
    public void OuvertureHistoire()
    {
        histoire.SetActive(true);
    }

    //dans le menu de l'histoire si on appuie sur le bouton on revient au Menu
    public void Return()
    {
        histoire.SetActive(false);
    }

    public void fermerOptions() //en appuyant sur la croix du menu option, on ferme celui ci
    {
        UIoptions.SetActive(false);
    }

    //Dans le menuUI quand on appuie sur "Settings", l'optionsUI apparait.
    public void Options()
    {
        UIoptions.SetActive(true);
    }
}
