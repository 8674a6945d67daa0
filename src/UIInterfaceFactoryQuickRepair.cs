/*
 * Price label, progress bar and percent label for quick repair.
 */
using UnityEngine;

public class UIInterfaceFactoryQuickRepair : MonoBehaviour
{
	public UILabel price;

	public UISlider bar;
	public UILabel persent;
}
