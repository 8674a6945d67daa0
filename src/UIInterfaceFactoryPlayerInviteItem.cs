/*
 * Shows one row of up to two friends to invite. SetData fills slots 0 and 1 and hides a slot whose
 * friend is null. OnSelect finds the slot whose widget was clicked and asks FactoryUICommand to
 * invite that friend.
 */
using UnityEngine;

public class UIInterfaceFactoryPlayerInviteItem : MonoBehaviour
{
	[System.Serializable]
	public class Item
	{
		public UIWidget						widget;
		public UISprite						character;
		public UILabel						nickname;

		public Defined.FriendInfo			info;
	}

	public Item[] items;

	public void OnSelect( UIWidget widget )
	{
		for( int i=0; i<this.items.Length; i++ )
		{
			if( this.items[i].widget == widget )
			{
				FactoryUICommand.instance.RequestInvitePlayer( this.items[i].info );
				break;
			}
		}
	}

	/// <summary>
	/// items needs at least two entries, or the indexing throws.
	/// </summary>
	public void SetData( Defined.FriendInfo left, Defined.FriendInfo right )
	{
		this.UpdateItem( this.items[0], left );
		this.UpdateItem( this.items[1], right );
	}

	void UpdateItem( Item item, Defined.FriendInfo info )
	{
		if( info == null )
		{
			// 비활성화
			NGUITools.SetActive( item.widget.gameObject, false );
		}
		else
		{
			// 활성화
			NGUITools.SetActive( item.widget.gameObject, true );

			// 캐릭터 설정
			if( info.profileCardType < 0 )
			{
				// A negative profile card type means there is no card, so the base picture is
				// shown.
				item.character.spriteName = "user_pic_base";
			}
			else
			{
				CardTable.Item cardTable = CardTable.instance.GetItem( info.profileCardType );
				item.character.spriteName = Shared.GetMiniCardCharacter( cardTable.type, info.profileCardRank, cardTable.sex );
			}

			// 닉네임 설정
			item.nickname.text = info.nickname;
		}

		item.info = info;
	}
}
