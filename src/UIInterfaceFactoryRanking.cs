/*
 * Ranking rows plus the player's own row; holds references only.
 */
using UnityEngine;

public class UIInterfaceFactoryRanking : MonoBehaviour
{
	public UIInterfaceFactoryRankingSlotItem[]	items;
	public UIInterfaceFactoryMyRanking me;
}
