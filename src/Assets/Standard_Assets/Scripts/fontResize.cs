/// <summary>
/// Every frame sets the GUIText font size to screen width divided by reducion, using 15 when
/// reducion is 0: 1200/15 = 80.
/// </summary>
[System.Serializable]
public class fontResize : UnityEngine.MonoBehaviour {
    public int reducion;
    public fontResize() {
    }
    public virtual void Update() {
        if (reducion == 0) GetComponent<UnityEngine.GUIText>().fontSize = UnityEngine.Screen.width / 15; else gameObject.GetComponent<UnityEngine.GUIText>().fontSize = UnityEngine.Screen.width / reducion;
    }
    public virtual void Main() {
    }
}
