/*
 * Drives the options panel. On start, it restores the saved volume into the slider and fills the
 * resolution dropdown from the screen's supported sizes, selecting the one that matches the
 * current size. UI callbacks then set the mixer volume and save it, toggle full screen, and apply
 * the resolution chosen by dropdown index.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class MenuOptions : MonoBehaviour
{
    public AudioMixer audioMixer;
    public TMP_Dropdown resolutionDropdown;
    public Slider volumeSlider;

    Resolution[] resolutions;

    public void Start()
    {
        float savedVolume = PlayerPrefs.GetFloat("SavedVolume", 1f);
        volumeSlider.value = savedVolume;
        // Copying only width and height drops the refresh rate, so Distinct merges sizes that
        // appear once per refresh rate; for example, 1920x1080 at 60 and at 144 become one entry.
        resolutions = Screen.resolutions
                           .Select(resolution => new Resolution
                           { width = resolution.width, height = resolution.height })
                           .Distinct().ToArray();
        resolutionDropdown.ClearOptions();

        List<string> options = new List<string>();

        int currentResolutionIndex = 0;

        for (int i = 0; i < resolutions.Length; i++)
        {
            string option = resolutions[i].width + "x" + resolutions[i].height;
            options.Add(option);

            if (resolutions[i].width == Screen.width && resolutions[i].height == Screen.height)
            {
                currentResolutionIndex = i;
            }
        }

        resolutionDropdown.AddOptions(options);
        resolutionDropdown.value = currentResolutionIndex;
        resolutionDropdown.RefreshShownValue();
    }
    public void SetVolume(float volume)
    {
        audioMixer.SetFloat("VolumeMusique", volume);
        PlayerPrefs.SetFloat("SavedVolume", volume);
        
    }

    public void SetFullScreen(bool isFullScreen)
    {
        Screen.fullScreen = isFullScreen;
    }

    public void SetResolution(int resolutionIndex)
    {
        // The dropdown index maps directly into resolutions because the options were added in the
        // same order.
        Resolution resolution = resolutions[resolutionIndex];
        Screen.SetResolution(resolution.width, resolution.height, Screen.fullScreen);
    }
}
