/*
 * Component that only holds one Animator reference, assignable in the Inspector.
 */
using UnityEngine;

public class activation_anim : MonoBehaviour
{
    public Animator anim;
}
