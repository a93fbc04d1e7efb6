/// <summary>
/// Counts down from 30 on the attached GUIText, with time, speed and animator kept in static fields
/// shared by every instance.
/// </summary>
[System.Serializable]
public class cuentaAtras : UnityEngine.MonoBehaviour {
    [System.NonSerialized]
    public static float tiempo;
    [System.NonSerialized]
    public static float velocidad;
    [System.NonSerialized]
    public static UnityEngine.Animator animacionNumeros;
    public UnityEngine.AudioSource sonidoTiempo;
    public cuentaAtras() {
    }
    public virtual void Start() {
        tiempo = 30;
        velocidad = 1f;
        animacionNumeros = gameObject.GetComponent<UnityEngine.Animator>();
        animacionNumeros.speed = 1f;
    }
    public virtual void Update() {
        // velocidad scales the rate; at 1 tiempo drops one unit per second of game time.
        tiempo -= velocidad * UnityEngine.Time.deltaTime;
        gameObject.GetComponent<UnityEngine.GUIText>().text = string.Empty + UnityScript.Lang.UnityBuiltins.parseInt(tiempo);
        // Once tiempo reaches zero or below, the number just written is replaced by empty text.
        if (!(tiempo > 0)) GetComponent<UnityEngine.GUIText>().text = string.Empty;
    }
    public virtual void Main() {
    }
}
