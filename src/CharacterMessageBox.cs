/*
 * Shows a character message from a prefab loaded on first use and closes it after its OK action.
 * NextAction marks the box finished and runs the callback. Update destroys the box on a later
 * frame unless the callback showed a new message first.
 */
using UnityEngine;

public class CharacterMessageBox : MonoBehaviour 
{
	
	static CharacterMessageBox s_instance = null;
	
	public static CharacterMessageBox instance
		
	{
		get
			
		{
			if(s_instance == null)
				
			{
				// Instantiating runs Awake, which already registers the new box as s_instance.
				GameObject obj = Instantiate(Resources.Load("System/CharacterMessageBox")) as GameObject;
				
				s_instance = obj.GetComponent<CharacterMessageBox>();
			}
			
			return s_instance;
			
		}
		
	}

	public UILabel message;
	public UISprite character;
	
	
	public delegate void Callback();
	
	bool isEnd = false;
	
	Callback onOKDelegate;
	
	bool isUseCallback = false;

	public static bool IsActive ()
	{
		return s_instance != null;
	}
	
	public void Active (string msg)
	{	
		message.text = msg;
		// A message shown from the OK callback keeps the box open, with no callback of its own.
		isEnd = false;
		isUseCallback = false;
	}
	
	public void Active (string msg, Callback okDelegate)
	{
		message.text = msg;
		isEnd = false;
		
		onOKDelegate = okDelegate;
		
		isUseCallback = true;
	}

	public void Inactive ()
	{
		if(s_instance != null)
		{
			Destroy(gameObject);
			// Clearing the reference lets the next use of instance load a fresh box.
			s_instance = null;
		}
	}
	
	void Awake ()
	{
		if(s_instance == null)
		{
			s_instance = this;
		}
		else
		{
			Debug.LogError("CharacterMessageBox is singleton");
			
			Destroy(gameObject);
		}
	}

	void NextAction ()
	{
		isEnd = true;
		
		if(isUseCallback)
		{
			onOKDelegate();
		}
	}

	void Update ()
	{
		if(isEnd)
		{
			Inactive();
		}
	}
}
