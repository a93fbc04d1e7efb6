/// <summary>
/// Waits 3.5 seconds after the scene starts, then loads the scene with build index 1 through a
/// coroutine.
/// </summary>
[System.Serializable]
public class Splashscreen : UnityEngine.MonoBehaviour {
    public Splashscreen() {
    }
    public virtual void Start() => StartCoroutine_Auto(LeaveScene());
    public virtual System.Collections.IEnumerator LeaveScene() {
        yield return new UnityEngine.WaitForSeconds(3.5f);
        UnityEngine.Application.LoadLevel(1);
    }
    public virtual void Main() {
    }
}
