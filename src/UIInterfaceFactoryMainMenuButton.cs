/*
 * Swaps a menu button between its normal and selected objects. On its first Update, after Start
 * has cached the collider, it fits the collider once to the background.
 */
using UnityEngine;

public class UIInterfaceFactoryMainMenuButton : MonoBehaviour
{
	public GameObject button;
	public GameObject selected;
	public FactoryMenuType type;
	public UISprite background;

	BoxCollider col;
	
	bool isResize = false;

	public void Selected()
	{
		NGUITools.SetActive( this.selected, true );
		NGUITools.SetActive( this.button, false );
		Shared.UITween( selected );
	}
	
	public void Unselected()
	{
		NGUITools.SetActive( this.selected, false );
		NGUITools.SetActive( this.button, true );
	}

	void Start()
	{
		col = this.button.GetComponent< BoxCollider >();
	}

	void Update()
	{
		if (!isResize)
		{
			isResize = true;

			float y = Mathf.Abs(background.drawingDimensions.y);
			float z = background.drawingDimensions.z;

			col.size = new Vector3(z, y, 0);

			// Drawing dimensions with z 200 and y -80 give a 200 × 80 collider centred 100 right
			// of and 40 below the background.
			col.center = background.transform.localPosition + new Vector3 (z * 0.5f, y * -0.5f, 0f);
		}
	}
}
