/*
 * Enables the Animator half a second after Scauter is called; StopScauter disables it at once.
 */
using UnityEngine;

public class MidoriScauter : MonoBehaviour {
    public Animator anim;

    public void Scauter()
    {
        Invoke("StartScauter", 0.5f);
    }

    public void StartScauter()
    {
        anim.enabled = true;
    }
    public void StopScauter()
    {
        anim.enabled = false;
    }
}
