/*
 * Exposes a public Animator field, anim, assignable in the Inspector.
 */
using UnityEngine;

public class activation_anim : MonoBehaviour
{
    public Animator anim;
}
