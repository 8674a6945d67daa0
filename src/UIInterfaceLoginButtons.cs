using UnityEngine;

/// <summary>
/// The title's panel of login buttons (e-mail login, new account, and the hidden LoginFacebookID
/// child); its buttons call TitleCommand's handlers.
/// </summary>
public class UIInterfaceLoginButtons : MonoBehaviour
{
}
