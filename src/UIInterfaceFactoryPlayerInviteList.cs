using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The rows of the invite popup, two friends a row; rows past the last friend are hidden.
/// </summary>
public class UIInterfaceFactoryPlayerInviteList : MonoBehaviour
{
	public UIInterfaceFactoryPlayerInviteItem[] rows;

	public void SetFriends(List<Defined.FriendInfo> friends)
	{
		for (int i = 0; i < rows.Length; i++)
		{
			Defined.FriendInfo left = 2 * i < friends.Count ? friends[2 * i] : null;
			Defined.FriendInfo right = 2 * i + 1 < friends.Count ? friends[2 * i + 1] : null;
			NGUITools.SetActive(rows[i].gameObject, left != null);
			rows[i].SetData(left, right);
		}
	}
}
