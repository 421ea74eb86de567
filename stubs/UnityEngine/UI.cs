// Stand-in du paquet UI de Unity et de TextMeshPro, écrit pour ce projet : les contrôles que les menus lisent.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        public float value;
    }
}

namespace TMPro
{
    using UnityEngine;

    public class TMP_Dropdown : MonoBehaviour
    {
        public int value;
        public readonly List<string> options = new List<string>();

        public void ClearOptions() => options.Clear();

        public void AddOptions(List<string> options) => this.options.AddRange(options);

        public void RefreshShownValue() => Engine.Log(name + " shows " + options[value]);
    }
}
