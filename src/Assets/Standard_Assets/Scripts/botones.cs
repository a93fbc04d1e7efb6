/// <summary>
/// Draws two skinned buttons that play a sound and open the platform leaderboard or achievements
/// view. Each click first sets a PlayerPrefs flag to 1, then starts quitarRanking, which clears
/// both flags half a second later, so a flag reads 1 only briefly after a click.
/// </summary>
[System.Serializable]
public class botones : UnityEngine.MonoBehaviour {
    public UnityEngine.Vector2 posicionBoton1;
    public UnityEngine.Vector2 posicionBoton2;
    public UnityEngine.Vector2 tamanoBoton1;
    public UnityEngine.Vector2 tamanoBoton2;
    public int destinoBoton1;
    public int destinoBoton2;
    public UnityEngine.AudioSource sonidoBoton;
    public UnityEngine.GUISkin Estilo;
    public UnityEngine.GUISkin Estilo2;
    public botones() {
    }
    public virtual void OnGUI() {
        UnityEngine.GUI.skin = Estilo;
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0.1f * UnityEngine.Screen.width * posicionBoton1.x, 0.8f * UnityEngine.Screen.height * posicionBoton1.y, 0.2f * UnityEngine.Screen.width * tamanoBoton1.x, 0.1f * UnityEngine.Screen.height * tamanoBoton1.y), string.Empty)) {
            sonidoBoton.Play();
            // The flag stays 1 until the quitarRanking coroutine started below resets it.
            UnityEngine.PlayerPrefs.SetInt("Ranking", 1);
            UnityEngine.Social.ShowLeaderboardUI();
            StartCoroutine_Auto(quitarRanking());
        }
        // Changing the skin here makes the second button use Estilo2 while the first uses Estilo.
        UnityEngine.GUI.skin = Estilo2;
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0.1f * UnityEngine.Screen.width * posicionBoton2.x, 0.8f * UnityEngine.Screen.height * posicionBoton2.y, 0.2f * UnityEngine.Screen.width * tamanoBoton2.x, 0.1f * UnityEngine.Screen.height * tamanoBoton2.y), string.Empty)) {
            sonidoBoton.Play();
            UnityEngine.PlayerPrefs.SetInt("Logros", 1);
            UnityEngine.Social.ShowAchievementsUI();
            // quitarRanking resets both Ranking and Logros, so the same coroutine clears this flag
            // too.
            StartCoroutine_Auto(quitarRanking());
        }
    }
    public virtual System.Collections.IEnumerator quitarRanking() {
        yield return new UnityEngine.WaitForSeconds(0.5f);
        UnityEngine.PlayerPrefs.SetInt("Ranking", 0);
        UnityEngine.PlayerPrefs.SetInt("Logros", 0);
    }
    public virtual void Main() {
    }
}
