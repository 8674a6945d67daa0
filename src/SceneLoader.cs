using UnityEngine;

/// <summary>
/// Loads scenes for the title, the factory, the stages and Server; a persistent singleton.
/// </summary>
public class SceneLoader : MonoBehaviour
{
	private static SceneLoader s_instance = null;

	public static SceneLoader instance {
		get {
			if(s_instance == null) {
				GameObject go = new GameObject("SceneLoader");
				s_instance = go.AddComponent<SceneLoader>();
			}
			return s_instance;
		}
	}

	void Awake() {
		if (s_instance == null) {
			s_instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else if (s_instance != this) {
			Debug.LogError("SceneLoader is singleton");
			Destroy(gameObject);
		}
	}

	public void Load(string sceneName) {
		Debug.Log("Load scene : " + sceneName);
		Application.LoadLevel(sceneName);
	}
}
