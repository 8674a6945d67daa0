/*
 * References the invite panel and its friend list; no behaviour here.
 */
using UnityEngine;

public class UIInterfaceFactoryPlayerInvite : MonoBehaviour
{
	public UIPanel							panel;
	public UIInterfaceFactoryPlayerInviteList	list;
}
