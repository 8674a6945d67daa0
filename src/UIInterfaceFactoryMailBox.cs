/*
 * Keeps a paged list of mail slots in an NGUI grid. UpdateProcessMailbox adds slots after a short
 * delay through OnAdd, which fills each one with SetItemUI; OnRemove and DeleteAll take them away.
 * The items list, currPage and xPosMailList are shared state: the page buttons slide the grid one
 * page width per step, and ShowCountPage rebuilds the counter from them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIInterfaceFactoryMailBox : MonoBehaviour
{
	public UIGrid mailList;
	public UILabel pageCount;

	/// <summary>
	/// Tween target x of the grid: 0 on page 1, and 922 less for each later page.
	/// </summary>
	float xPosMailList;

	public List<GameObject> items = new List<GameObject>();
	int currPage = 1;
		
	/// <summary>
	/// Removes every slot and goes back to the first page, then refreshes the counter so it falls
	/// back to the "mailNotFound" text when the list is empty.
	/// </summary>
	public void DeleteAll()
	{
		// Destroy waits until the end of the frame, so this loop can still walk the children it
		// removes.
		foreach (Transform child in mailList.transform)
			OnRemove (child.gameObject);
		currPage = 1;
		xPosMailList = 0f;
		mailList.transform.localPosition = new Vector3(0f, 192f, 0f);
		
		ShowCountPage();
	}
	
	IEnumerator MailboxAdd(Defined.MailboxData mailData)
	{
		yield return new WaitForSeconds(0.3f);
		foreach (Defined.MailboxInfo mail in mailData.data)
		{
			OnAdd (mail);
		}

		yield return null;
	}

	public void UpdateProcessMailbox(Defined.MailboxData mailData)
	{
		// Started by name, so renaming MailboxAdd breaks this only at run time.
		StartCoroutine("MailboxAdd", mailData);
	}

	public void OnAdd(Defined.MailboxInfo mailInfo)
	{
		// 프리팹 불러오기
		GameObject obj = Instantiate(Shared.mailSlotItem) as GameObject;
		obj.transform.parent = mailList.transform;
		obj.transform.localScale = Vector3.one;
		// Name and index use the count before the add, so the first slot is MailItem000 with index
		// 0.
		obj.name = string.Format("MailItem{0:D3}", items.Count);

		UIInterfaceFactorySocialMailItem item = obj.GetComponent<UIInterfaceFactorySocialMailItem>();
		item.index = items.Count;
		item.message.text = obj.name;
		item.mailInfo = new Defined.MailboxInfo();
		item.mailInfo.Set(mailInfo);
		
		// 리스트에 추가	
		items.Add(obj);
		
		// 그리드 갱신
		mailList.repositionNow = true;
		
		// 아이템 정보 표시
		SetItemUI(item, ref mailInfo);

		ShowCountPage();
	}

	public void OnRemove(GameObject item)
	{
		items.Remove(item);
		Destroy (item);
		mailList.repositionNow = true;
		// The last mail of the last page went: show the page before.
		if (currPage > Mathf.Max(GetPageMax(), 1))
			OnBtnLeft();
	}

	/// <summary>
	/// mailCurrentStatus gets the current page, the page count and the mail count as arguments 0, 1
	/// and 2.
	/// </summary>
	public void ShowCountPage()
	{
		string pageMessage = string.Empty;

		int itemCount = items.Count;
		if (itemCount > 0)
		{
			string pageForm = StringTable.instance.GetString ("mailCurrentStatus");
			
			pageMessage = string.Format (pageForm, currPage, GetPageMax (), itemCount);
		}
		else
		{
			pageMessage = StringTable.instance.GetString("mailNotFound");
		}

		pageCount.text = pageMessage;
	}

	/// <summary>
	/// A type outside the three known ones leaves subject and message empty, and MAIL_ID_UNDEFINED
	/// returns before the slot is touched. Only the two gift types swap the btn_x icon and the None
	/// count for the gift sprite and amount.
	/// </summary>
	void SetItemUI(UIInterfaceFactorySocialMailItem item, ref Defined.MailboxInfo info)
	{
		string subject = string.Empty;
		string limited = string.Empty;
		string message = string.Empty;

		string gift = "btn_x";
		string giftCount = "None";

		switch (info.msgType)
		{
		case (int)Define.MAIL_ID_GIFT_ADMIN:
			subject = StringTable.instance.GetString("msgTypeGiftServer");
			message = string.Format (StringTable.instance.GetString ("mailGiftServer"), "운영팀");
			break;
		case (int)Define.MAIL_ID_GIFT_FRIEND:
			subject = StringTable.instance.GetString("msgTypeGiftFriend");
			message = string.Format(StringTable.instance.GetString("mailGiftFriend"), info.fromNick);
			break;
		case (int)Define.MAIL_ID_ADD_FRIEND:
			subject = StringTable.instance.GetString("msgTypeAddFriend");
			message = string.Format(StringTable.instance.GetString("mailAddFriend"), info.fromNick);
			break;
		case (int)Define.MAIL_ID_UNDEFINED:
			return;
		}

		// 아이템 갯수 표시 조건 체크 
		bool itemCheck = false;
		if (info.msgType == (int)Define.MAIL_ID_GIFT_ADMIN || info.msgType == (int)Define.MAIL_ID_GIFT_FRIEND)
			itemCheck = true;

		// 아이템 표시 갱신
		if (itemCheck)
		{
			// 선물 아이콘 표시
			gift = GetSpriteNameGift (info.gift);
			
			// 선물 갯수 표시
			giftCount = info.value.ToString ();

		}

		// 제한 시간 표시
		limited = GetLimitedTime (ref info.recvTime);

		// 아이템 갱신
		item.SetValueItem (subject, message, limited, giftCount, gift);
	}

	/// <summary>
	/// Counts down 14 days from the received date and hour. For example, mail received on
	/// day-of-year 100 at hour 10, viewed on day 102 at hour 15, gives 11 days and 19 hours.
	/// </summary>
	string GetLimitedTime(ref Defined.PnTimeInfo timeInfo)
	{
		System.DateTime reqTime = new System.DateTime(timeInfo.year, timeInfo.month, timeInfo.day, timeInfo.hour, 0, 0);
		// After 14 days both numbers go negative: 15 days after receipt, at the same hour, gives
		// -1 days and 0 hours.
		System.TimeSpan remain = reqTime.AddDays(14) - System.DateTime.Now;

		return string.Format (StringTable.instance.GetString ("mailLimitTime"), remain.Days, remain.Hours);
	}

	/// <summary>
	/// Gift types 0 to 6 map to coin sprites; any other value gives an empty name.
	/// </summary>
	string GetSpriteNameGift(int type)
	{
		string spriteName = string.Empty;
		
		switch (type)
		{
		case 0:
			spriteName = "coin_gp";
			break;
		case 1:
			spriteName = "coin_oil";
			break;
		case 2:
			spriteName = "coin_copper";
			break;
		case 3:
			spriteName = "coin_iron";
			break;
		case 4:
			spriteName = "coin_gem";
			break;
		case 5:
			spriteName = "coin_alumin";
			break;
		case 6:
			spriteName = "coin_titan";
			break;
		default:
			break;
		}
		
		return spriteName;
	}

	/// <summary>
	/// For 7 mails and 3 per line, 2.33 rounds to 2, leaves 0.33 and gives 3 pages. For 5 mails,
	/// 1.67 rounds to 2, leaves -0.33 and stays at 2. No mail gives 0.
	/// </summary>
	int GetPageMax()
	{
		float res = (float)items.Count / (float)mailList.maxPerLine;

		int fRes = Mathf.RoundToInt(res);
		
		float fraction = res - fRes;

		bool hasPartialPage = fraction >= 0.1999f;

		int divResult;

		if (hasPartialPage)
		{
			divResult = fRes + 1;
		}
		else
		{
			divResult = fRes;
		}

		return divResult;
	}
	
	public void OnBtnLeft()
	{
		// On page 1 this only undoes the decrement. The += below also stores the new target in
		// xPosMailList.
		currPage--;

		if (currPage < 1)
		{
			currPage = 1;
			return;
		}
		else
		{
			mailList.gameObject.GetComponent<TweenPosition> ().to = new Vector3 (xPosMailList += 922f, 192f, 0f);
			mailList.gameObject.GetComponent<TweenPosition>().enabled = true;

			ShowCountPage ();

			Debug.Log ("Btn Left Pos");
		}	
	}
	
	public void OnBtnRight()
	{
		currPage++;

		int pageMax = GetPageMax ();

		if (currPage > pageMax)
		{
			// With no mail the page count is 0, so this keeps currPage at 1.
			currPage = Mathf.Max(pageMax, 1);
			return;
		}
		else
		{
			mailList.gameObject.GetComponent<TweenPosition> ().to = new Vector3 (xPosMailList -= 922f, 192f, 0f);
			mailList.gameObject.GetComponent<TweenPosition>().enabled = true;

			ShowCountPage ();

			Debug.Log ("Btn Right Pos");
		}
	}
}
