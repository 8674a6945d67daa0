using UnityEngine;

/// <summary>
/// The in-game room panel: one row per room slot.
/// </summary>
public class UIInterfaceGameRoom : MonoBehaviour
{
	public UIInterfaceRoomMember[] members;
}
