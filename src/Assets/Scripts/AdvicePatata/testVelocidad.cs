using System;
using UnityEngine;

[Serializable]
public class testVelocidad : MonoBehaviour
{
    [NonSerialized]
    public static Animator animacionBarra;

    public testVelocidad()
    {
    }

    public void Start()
    {
        animacionBarra = (Animator)gameObject.GetComponent(typeof(Animator));
        animacionBarra.speed = (float)1;
    }

    public void Main()
    {
    }
}
