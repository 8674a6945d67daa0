using UnityEngine;

/// <summary>
/// An id and password form of the title: the e-mail login, the new account and the new password
/// windows.
/// </summary>
public class UIInterfaceRegisterNewMember : MonoBehaviour
{
	public UIInput id;
	public UIInput password;
	public UIInput passwordConfirm;

	public string ID
	{
		get { return id.value; }
	}

	public string Password
	{
		get { return password.value; }
	}

	/// <summary>
	/// Empty unless the password and its confirmation are the same.
	/// </summary>
	public string NewPassword
	{
		get { return password.value == passwordConfirm.value ? password.value : string.Empty; }
	}

	public void ClearValue()
	{
		id.value = string.Empty;
		password.value = string.Empty;
		passwordConfirm.value = string.Empty;
	}
}
