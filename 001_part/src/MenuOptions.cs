/*
 * At Start it copies the mixer's volume into the slider; the other handlers write the chosen
 * volume, fullscreen and resolution settings to the AudioMixer and Screen.
 */
using UnityEngine;
using UnityEngine.Audio;
using TMPro;
using UnityEngine.UI;

public class MenuOptions : MonoBehaviour
{
    public AudioMixer audioMixer;
    public TMP_Dropdown resolutionDropdown;
    public Slider volumeSlider;

    // Start is called before the first frame update
    public void Start()
    {
        //Volume
        float currentVolume;
        audioMixer.GetFloat("volume", out currentVolume);
        volumeSlider.value = currentVolume;
    }

    public void SetVolume(float volume)
    {
        audioMixer.SetFloat("volume", volume);
    }
    public void SetFullScreen(bool isFullScreen)
    {
        Screen.SetResolution(Screen.width, Screen.height, isFullScreen);
    }
    public void SetResolution(int resolutionIndex)
    {
        // The index is used directly on Screen.resolutions, so dropdown entries must follow that
        // order; an index past the end throws.
        Resolution resolution = Screen.resolutions[resolutionIndex];
        Screen.SetResolution(resolution.width, resolution.height, Screen.fullScreen);
    }
}
