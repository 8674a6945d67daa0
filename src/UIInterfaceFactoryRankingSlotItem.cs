/*
 * Fills one ranking row and runs its friend buttons. Set leaves the rank and score blank when they
 * are 0 and picks the buttons from visible. The add and remove handlers confirm through
 * AlertYesNo, then send the request to the server.
 */
using UnityEngine;

public class UIInterfaceFactoryRankingSlotItem : MonoBehaviour
{
	public UILabel			rank;
	/// <summary>
	/// This label hides the component's inherited name, so name.text in the button handlers reads
	/// the row's label.
	/// </summary>
	public UILabel			name;
	public UILabel			score;
	public UISprite			picture;
	
	public UIButton			addFriend;
	public UIButton			delFriend;
	public UIButton			visit;

	/// <summary>
	/// Inside Set the name parameter hides that field: this.name is the label, and name is the
	/// string.
	/// </summary>
	public void Set( int rank, string name, int score, string spriteName, int visible, int buddyMode)
	{
		if( rank != 0 )
			this.rank.text = rank.ToString();
		else
			this.rank.text = string.Empty;

		if( score != 0 )
			this.score.text = score.ToString();
		else
			this.score.text = string.Empty;
			
		this.name.text = name;
		if (picture != null && spriteName != null)
		{
			if (!NGUITools.GetActive(picture)) NGUITools.SetActive(picture.gameObject, true);
			picture.spriteName = spriteName;
		}

		// 보이기 0: 버튼 전부 숨김, 1: 친구추가, 2: 친구삭제
		if (visible == (int)Define.RANK_BTN_INVIS)	// 버튼 미노출
		{
			// A visible value outside the three constants leaves the buttons as they were; visit
			// is hidden in every handled case.
			NGUITools.SetActive(addFriend.gameObject, false);
			NGUITools.SetActive(delFriend.gameObject, false);
			NGUITools.SetActive(visit.gameObject, false);
		}
		else if (visible == (int)Define.RANK_BTN_ADD)	// 친구추가
		{
			NGUITools.SetActive(addFriend.gameObject, true);
			NGUITools.SetActive(visit.gameObject, false);
			NGUITools.SetActive(delFriend.gameObject, false);

			// 수락 상태만 친구 추가 버튼 활성화
			if (ServerData.instance.nickName == name || name == string.Empty || buddyMode == (int)Define.RANK_BUDDY_PENDING)
				addFriend.isEnabled = false;
			else
				addFriend.isEnabled = true;
		}
		else if (visible == (int)Define.RANK_BTN_DEL)	// 친구삭제
		{
			NGUITools.SetActive(delFriend.gameObject, true);
			NGUITools.SetActive(visit.gameObject, false);
			NGUITools.SetActive(addFriend.gameObject, false);
		}
	}

	public void OnAddFriend()
	{
		string str = string.Format(StringTable.instance.GetString("yesnoAddFriend"), name.text);

		// While another yes/no dialog is open, the click does nothing.
		if (!AlertYesNo.IsActive ())
		{

			// The callback reads the name label when the user confirms, not when the dialog opens.
			AlertYesNo.instance.Active( str, delegate()
			                            {
				// 친구요청
				AlertYesNo.instance.Inactive();
				Server.instance.RequestAddFriend( name.text, 0 );
			});
		}
	}
	
	public void OnRemoveFriend()
	{
		string str = string.Format(StringTable.instance.GetString("yesnoDelFriend"), name.text);

		if (!AlertYesNo.IsActive ())
		{
			AlertYesNo.instance.Active( str, delegate( )
			                           {
				AlertYesNo.instance.Inactive();
				Server.instance.RequestDelFriend( name.text );

				// The friends page is refreshed right after the delete request is sent.
				FactoryUICommand.instance.ui.social.friends.RefreshPage();
			});
		}
	}
}
