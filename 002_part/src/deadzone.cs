using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Holds the death panel and sounds.
/// </summary>
public class deadzone : MonoBehaviour
{
    public GameObject Mort2; //On crée une variable GameObject
    public GameObject son;//On crée une variable GameObject du son
    public GameObject sonmort;//On crée une variable GameObject du son mort
}
