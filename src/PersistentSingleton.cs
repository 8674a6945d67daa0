using UnityEngine;

/// <summary>
/// A manager that lives for the whole game, like ServerData: created on first access, kept across
/// scene loads, and only one of it.
/// </summary>
public class PersistentSingleton<T> : MonoBehaviour where T : PersistentSingleton<T>
{
	private static PersistentSingleton<T> s_instance = null;

	/// <summary>
	/// Lazily creates a host object on first access, so callers never get null.
	/// </summary>
	public static T instance {
		get {
			if(s_instance == null) {
				GameObject go = new GameObject(typeof(T).Name);
				s_instance = go.AddComponent<T>();
			}
			return (T)s_instance;
		}
	}

	protected virtual void Awake() {
		if (s_instance == null) {
			s_instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else if (s_instance != this) {
			Debug.LogError(typeof(T).Name + " is singleton");
			Destroy(gameObject);
		}
	}
}
