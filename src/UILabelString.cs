/*
 * Fills the attached UILabel once, in Awake, with the string-table entry keyed by stringType,
 * logging an error and showing "No string" when the lookup returns null.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
[AddComponentMenu("UILabelString")]
public class UILabelString : MonoBehaviour 
{
	[HideInInspector] public string stringType;
	
	void Awake()
	{
		string str = StringTable.instance.GetString(stringType);
		if(str == null)
		{
			Debug.LogError("[UILabelString] StringType is null : " + gameObject.name + " " + transform.parent.name);
			str = "No string";
		}

		// RequireComponent ensures a UILabel is attached alongside this component.
		GetComponent<UILabel>().text = str;
	}
}
