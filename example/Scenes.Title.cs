// The start: the title scene, built as the editor would have made it.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// TitleCommand with its windows wired; the login buttons carry the LoginFacebookID child, and
	/// the windows that open later start hidden. A new install shows the agreement first: its
	/// toggles are on the agreement panel, the login buttons on the title panel.
	/// </summary>
	static void BuildTitle()
	{
		GameObject go = new GameObject("TitleCommand");
		go.SetActive(false);
		TitleCommand title = Host.Add<TitleCommand>(go);
		new GameObject("LoginFacebookID").transform.parent = title.ui.loginButtons.transform;
		title.toggleUsingAgree.transform.parent = title.panelAgreement.transform;
		title.togglePersonalAgree.transform.parent = title.panelAgreement.transform;
		title.ui.loginButtons.transform.parent = title.panelTitle.transform;
		title.ui.registerNewMember.gameObject.SetActive(false);
		title.ui.newPassword.gameObject.SetActive(false);
		title.ui.notice.gameObject.SetActive(false);
		title.ui.credit.gameObject.SetActive(false);
		title.ui.loading.gameObject.SetActive(false);
		title.panelTitle.SetActive(false);
		go.SetActive(true);
	}
}
