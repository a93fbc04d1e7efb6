/*
 * Unity component part whose only member, Main, has an empty body.
 */
using UnityEngine;

public partial class preguntaspatata : UnityEngine.MonoBehaviour
{
    public void Main()
    {
    }
}
