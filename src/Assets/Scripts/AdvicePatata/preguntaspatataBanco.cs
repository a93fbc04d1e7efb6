/*
 * At Start, parses the preguntas resource into the static tree N.
 */
using SimpleJSON;
using UnityEngine;

public partial class preguntaspatata
{
    public static JSONNode N;

    public void Start()
    {
        N = JSON.Parse(((TextAsset)Resources.Load("preguntas")).text);
    }
}
