/// <summary>
/// Draws one unlabeled, skinned button on every GUI pass and loads scene numeroEscenaSalir when it
/// is clicked.
/// </summary>
[System.Serializable]
public class botonSalir : UnityEngine.MonoBehaviour {
    public UnityEngine.Vector2 posicionBotonSalir;
    public UnityEngine.Vector2 tamanoBotonSalir;
    public int numeroEscenaSalir;
    public UnityEngine.GUISkin Estilo;
    public botonSalir() {
    }
    public virtual void OnGUI() {
        UnityEngine.GUI.skin = Estilo;
        // Rect is a screen fraction times the inspector vectors: x 0.1·width, y 0.8·height, size
        // 0.2·width by 0.1·height; with (1,1) on 1000x500 the button is at (100,400), 200x50.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0.1f * UnityEngine.Screen.width * posicionBotonSalir.x, 0.8f * UnityEngine.Screen.height * posicionBotonSalir.y, 0.2f * UnityEngine.Screen.width * tamanoBotonSalir.x, 0.1f * UnityEngine.Screen.height * tamanoBotonSalir.y), string.Empty)) UnityEngine.Application.LoadLevel(numeroEscenaSalir);
    }
    public virtual void Main() {
    }
}
