using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Audio;

/// <summary>
/// Applies volume, screen mode and resolution chosen in the options panel.
/// </summary>
public class MenuOptions : MonoBehaviour
{

    public AudioMixer audioMixer;

    public TMP_Dropdown resolutionDropdown;

    public Slider volumeSlider;

    public void Start() //au début de la scene
    {
        // Pushes the slider's starting value into the mixer so sound matches the slider before it
        // is first moved.
        audioMixer.SetFloat("volume", volumeSlider.value);
    }

    public void SetVolume(float volume) //fonction pour régler le volume des sons du jeu
    {
        // The mixer must expose a parameter named "volume"; the slider value is passed on as is,
        // with no conversion.
        audioMixer.SetFloat("volume", volume);
    }

    public void SetFullScreen(bool isFullScreen) //fonction pour activer ou non le fullscreen
    {
        Screen.fullScreen = isFullScreen;
    }

    public void SetResolution(int resolutionIndex) //fonction pour changer la resolution
    {
        // The index must be within Screen.resolutions, so the dropdown entries have to follow that
        // array's order, or the lookup throws.
        Resolution resolution = Screen.resolutions[resolutionIndex];
        // Keeps the current fullscreen state while changing size.
        Screen.SetResolution(resolution.width, resolution.height, Screen.fullScreen);
    }
}
