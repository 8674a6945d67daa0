using UnityEngine;
using Nettention.Proud;

/// <summary>
/// One row of the in-game room panel.
/// </summary>
public class UIInterfaceRoomMember : MonoBehaviour
{
	public HostID hostID;
	public UILabel userName;
	public UISprite player;
	public UISprite leader;
	public UILabel state;
	public UISprite picture;
	public UISprite team;
	public UISprite[] ping;
}
