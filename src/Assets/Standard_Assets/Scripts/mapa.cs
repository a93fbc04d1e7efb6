/// <summary>
/// Shows the saved level on a map: reads the level number from PlayerPrefs, moves a marker to that
/// level's stored position, writes the level title into the GUIText, waits three seconds and loads
/// scene destinoMapa asynchronously.
/// </summary>
[System.Serializable]
public class mapa : UnityEngine.MonoBehaviour {
    public int destinoMapa;
    [System.NonSerialized]
    public static int nivel;
    public UnityEngine.Vector2[] posicionNiveles;
    public UnityEngine.Transform PosicionPapa;
    public mapa() {
    }
    public virtual System.Collections.IEnumerator Start() {
        // The current static value is the default when no Nivel key is saved, so a first run
        // starts at 0.
        nivel = UnityEngine.PlayerPrefs.GetInt("Nivel", nivel);
        // posicionNiveles needs an entry for every saved value, including 10, for this index to be
        // valid.
        PosicionPapa.position = new UnityEngine.Vector2(posicionNiveles[nivel].x, posicionNiveles[nivel].y);
        if (nivel == 0) GetComponent<UnityEngine.GUIText>().text = "Nivel 0 - La granja";
        if (nivel == 1) GetComponent<UnityEngine.GUIText>().text = "Nivel 1 - Camino al bosque";
        if (nivel == 2) GetComponent<UnityEngine.GUIText>().text = "Nivel 2 - El bosque";
        if (nivel == 3) GetComponent<UnityEngine.GUIText>().text = "Nivel 3 - Camino a la playa";
        if (nivel == 4) GetComponent<UnityEngine.GUIText>().text = "Nivel 4 - La playa";
        if (nivel == 5) GetComponent<UnityEngine.GUIText>().text = "Nivel 5 - Camino a la montaña";
        if (nivel == 6) GetComponent<UnityEngine.GUIText>().text = "Nivel 6 - Subiendo a la montaña";
        if (nivel == 7) GetComponent<UnityEngine.GUIText>().text = "Nivel 7 - La montaña";
        if (nivel == 8) GetComponent<UnityEngine.GUIText>().text = "Nivel 8 - Camino a la ciudad";
        if (nivel == 9) GetComponent<UnityEngine.GUIText>().text = "Nivel 9 - La ciudad";
        // Level 10 gets no title; it resets the saved key and the static field to 0, after the
        // marker was already placed at entry 10.
        if (nivel == 10) UnityEngine.PlayerPrefs.SetInt("Nivel", nivel = 0);
        yield return new UnityEngine.WaitForSeconds(3f);
        // Yielding on the async operation keeps this coroutine running until the load completes.
        yield return UnityEngine.Application.LoadLevelAsync(destinoMapa);
    }
    public virtual void Main() {
    }
}
