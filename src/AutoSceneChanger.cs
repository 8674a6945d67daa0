using UnityEngine;

/// <summary>
/// The first scene's flow: starts PreContact's connection, waits until the data set and the local
/// data have arrived, then loads the title scene.
/// </summary>
[RequireComponent(typeof(PreContact))]
public class AutoSceneChanger : MonoBehaviour
{
	public string nextScene = "title";

	private PreContact preContact;
	private bool isLoading = false;

	void Start()
	{
		preContact = GetComponent<PreContact>();
		preContact.Connect();
	}

	void Update()
	{
		if (!isLoading && preContact.isContactComplete)
		{
			isLoading = true;
			Application.LoadLevel(nextScene);
		}
	}
}
