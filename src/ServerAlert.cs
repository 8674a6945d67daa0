using UnityEngine;

/// <summary>
/// The popup for a server problem the game can't go on from, built from Resources
/// System/ServerAlert like AlertYesNo. OK quits the game when it was opened with isQuit, else it
/// goes back to the title, which connects again.
/// </summary>
public class ServerAlert : MonoBehaviour
{
	static ServerAlert s_instance;

	public static ServerAlert instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject alertObj = Instantiate(Resources.Load("System/ServerAlert")) as GameObject;
				s_instance = alertObj.GetComponent<ServerAlert>();
			}
			return s_instance;
		}
	}

	// Seconds a message that closes by itself stays up.
	const float SHOW_TIME = 2.0f;

	public UILabel message;

	bool isQuit;

	/// <summary>
	/// Reports whether the alert is open, without creating one as the instance getter would.
	/// </summary>
	public static bool IsActive()
	{
		return s_instance != null;
	}

	public void Active(string msg, bool isQuit)
	{
		message.text = msg;
		this.isQuit = isQuit;
	}

	/// <summary>
	/// Lets the alert close by itself once it has been seen for a moment.
	/// </summary>
	public void Inactive()
	{
		Destroy(gameObject, SHOW_TIME);
	}

	void Close()
	{
		if (s_instance)
		{
			Destroy(gameObject);
			s_instance = null;
		}
	}

	void Awake()
	{
		if (s_instance == null)
			s_instance = this;
		else
		{
			Debug.LogError("ServerAlert is singleton");
			Destroy(gameObject);
		}
	}

	void OnDestroy()
	{
		if (s_instance == this)
			s_instance = null;
	}

	public void OnOK()
	{
		if (isQuit)
		{
			Application.Quit();
		}
		else
		{
			Close();
			SceneLoader.instance.Load("title");
		}
	}
}
