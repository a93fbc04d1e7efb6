/*
 * On Start, stores this object's Animator in a shared static field and sets it to normal playback
 * speed.
 */
using System;
using UnityEngine;

[Serializable]
public class testVelocidad : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances; each instance's Start overwrites it.
    /// </summary>
    [NonSerialized]
    public static Animator animacionBarra;

    public testVelocidad()
    {
    }

    public void Start()
    {
        animacionBarra = gameObject.GetComponent<Animator>();
        animacionBarra.speed = 1f;
    }

    public void Main()
    {
    }
}
