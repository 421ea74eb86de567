/*
 * Public methods load the Major_ish or MainMenu scene, and show or hide the histoire and UIoptions
 * panels by setting them active or inactive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public GameObject UIoptions;
    public GameObject histoire;

    public void Rejouer()
    {
        SceneManager.LoadScene("Major_ish");
    }

    public void QuitGame()
    {
        // QuitGame and Return both load MainMenu rather than closing the application.
        SceneManager.LoadScene("MainMenu");
    }

    public void croix()
    {
        histoire.SetActive(false);
    }

    public void OuvertureHistoire()
    {
        histoire.SetActive(true);
    }

    public void Return()
    {
        SceneManager.LoadScene("MainMenu");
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
