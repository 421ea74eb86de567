using UnityEngine;

/// <summary>
/// Holds references to the death panel and sounds; nothing here uses them.
/// </summary>
public class deadzone : MonoBehaviour
{
    public GameObject Mort2;
    public GameObject son;
    public GameObject sonmort;
}
