// The start: the title scene, built as the editor would have made it.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// TitleCommand with its windows wired; the login buttons carry the LoginFacebookID child, and
	/// the windows that open later start hidden. A new install shows the agreement first.
	/// </summary>
	static void BuildTitle()
	{
		GameObject go = new GameObject("TitleCommand");
		go.SetActive(false);
		TitleCommand title = Host.Add<TitleCommand>(go);
		new GameObject("LoginFacebookID").transform.parent = title.ui.loginButtons.transform;
		title.ui.registerNewMember.gameObject.SetActive(false);
		title.ui.newPassword.gameObject.SetActive(false);
		title.ui.notice.gameObject.SetActive(false);
		title.ui.credit.gameObject.SetActive(false);
		title.ui.loading.gameObject.SetActive(false);
		title.panelTitle.SetActive(false);
		go.SetActive(true);
	}
}
