/*
 * Two labels for one resource counter; no behaviour of its own.
 */
using UnityEngine;

public class UIInterfaceFactoryPoint : MonoBehaviour
{
	public UILabel						label;
	public UILabel						label2;
}
