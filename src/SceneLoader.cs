using UnityEngine;

/// <summary>
/// Loads scenes for the title, the factory, the stages and Server; a persistent singleton.
/// </summary>
public class SceneLoader : PersistentSingleton<SceneLoader>
{
	public void Load(string sceneName) {
		Debug.Log("Load scene : " + sceneName);
		Application.LoadLevel(sceneName);
	}
}
