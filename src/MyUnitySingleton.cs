/*
 * Keeps one music object alive across scene loads. Awake keeps the first instance and destroys
 * later copies, and the static methods stop or start its audio.
 */
using System;

[Serializable]
public class MyUnitySingleton : UnityEngine.MonoBehaviour {
    static MyUnitySingleton instance = null;
    public static MyUnitySingleton GetInstance() {
        return instance;
    }
    public virtual void Awake() {
		// A copy brought in by a reloaded scene destroys itself, so the first instance stays
		// registered.
		if (instance != null && instance != this)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
		else
		{
			instance = this;
			UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
		}
	}
    public static void pauseMusic() {
        if (instance != null) instance.audio.Stop();
    }
    public static void playMusic() {
        if (instance != null) instance.audio.Play();
    }
    public virtual void Main() {}
}
