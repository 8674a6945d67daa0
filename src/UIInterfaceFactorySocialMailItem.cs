using UnityEngine;

/// <summary>
/// One mail slot of the mailbox (prefab System/MailSlotItem); its receive button takes the gift.
/// </summary>
public class UIInterfaceFactorySocialMailItem : MonoBehaviour
{
	public int index;
	public UILabel subject;
	public UILabel message;
	public UILabel limited;
	public UILabel giftCount;
	public UISprite gift;

	public Defined.MailboxInfo mailInfo;

	public void SetValueItem(string subject, string message, string limited, string giftCount, string giftSpriteName)
	{
		this.subject.text = subject;
		this.message.text = message;
		this.limited.text = limited;
		this.giftCount.text = giftCount;
		this.gift.spriteName = giftSpriteName;
	}

	/// <summary>
	/// Receives the mail: the server applies its gift, and the slot leaves the mailbox.
	/// </summary>
	public void OnReceive()
	{
		Server.instance.RequestSelectMailItem(mailInfo.guid);
		FactoryUICommand.instance.ui.social.mailbox.OnRemove(gameObject);
		FactoryUICommand.instance.ui.social.mailbox.ShowCountPage();
	}
}
