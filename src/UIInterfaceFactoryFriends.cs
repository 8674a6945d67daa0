using UnityEngine;

/// <summary>
/// The friends page of the social screen: the friend list, or the players a search found, each
/// row with its add or remove button.
/// </summary>
public class UIInterfaceFactoryFriends : MonoBehaviour
{
	public UIInterfaceFactoryRankingSlotItem[] items;
	public UIInput search;

	/// <summary>
	/// mode picks the row's button: 1 add friend (search results), 2 remove friend (own friends).
	/// </summary>
	public void SetRank(int index, int rank, string name, int score, int typeCard, int mode)
	{
		if (index >= items.Length)
			return;
		NGUITools.SetActive(items[index].gameObject, true);
		items[index].Set(rank, name, score, Shared.GetRankingCharacter(typeCard, "1"), mode, 0);
	}

	/// <summary>
	/// count rows were filled; the rest are hidden.
	/// </summary>
	public void SetLastPage(int count)
	{
		for (int i = count; i < items.Length; i++)
			NGUITools.SetActive(items[i].gameObject, false);
	}

	/// <summary>
	/// Clears the page; the server's answer fills it again.
	/// </summary>
	public void RefreshPage()
	{
		SetLastPage(0);
	}

	public void OnSearch()
	{
		RefreshPage();
		Server.instance.RequestSearchID(search.value);
	}

	public void OnMyFriends()
	{
		RefreshPage();
		Server.instance.RequestMyFriendOnServer();
	}
}
