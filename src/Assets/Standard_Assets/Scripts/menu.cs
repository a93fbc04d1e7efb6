/// <summary>
/// Draws two skinned buttons that each play a click sound; the first loads scene destinoBoton1, the
/// second quits the application or loads scene destinoBoton2.
/// </summary>
[System.Serializable]
public class menu : UnityEngine.MonoBehaviour {
    public UnityEngine.Vector2 posicionBoton1;
    public UnityEngine.Vector2 posicionBoton2;
    public UnityEngine.Vector2 tamanoBoton1;
    public UnityEngine.Vector2 tamanoBoton2;
    public int destinoBoton1;
    public int destinoBoton2;
    public UnityEngine.AudioSource sonidoBoton;
    public UnityEngine.GUISkin Estilo;
    public menu() {
    }
    public virtual void OnGUI() {
        UnityEngine.GUI.skin = Estilo;
        // Rect x is 0.1·width·pos.x and y is 0.8·height·pos.y; with pos and size (1,1) on 800x600
        // the button sits at (80,480) and is 160x60.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0.1f * UnityEngine.Screen.width * posicionBoton1.x, 0.8f * UnityEngine.Screen.height * posicionBoton1.y, 0.2f * UnityEngine.Screen.width * tamanoBoton1.x, 0.1f * UnityEngine.Screen.height * tamanoBoton1.y), string.Empty)) {
            sonidoBoton.Play();
            UnityEngine.Application.LoadLevel(destinoBoton1);
        }
        // A destinoBoton2 of 100 means quit rather than a scene index, so this button cannot load
        // a scene numbered 100.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0.1f * UnityEngine.Screen.width * posicionBoton2.x, 0.8f * UnityEngine.Screen.height * posicionBoton2.y, 0.2f * UnityEngine.Screen.width * tamanoBoton2.x, 0.1f * UnityEngine.Screen.height * tamanoBoton2.y), string.Empty)) if (destinoBoton2 == 100) {
            sonidoBoton.Play();
            UnityEngine.Application.Quit();
        } else {
            sonidoBoton.Play();
            UnityEngine.Application.LoadLevel(destinoBoton2);
        }
    }
    public virtual void Main() {
    }
}
