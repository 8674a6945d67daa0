/*
 * Fills the player's own ranking row. It does nothing if the rank or score label is missing, and
 * it changes the picture only when both the picture and the sprite name exist.
 */
using UnityEngine;

public class UIInterfaceFactoryMyRanking : MonoBehaviour
{
	public UILabel			rank;
	public UILabel			name;
	public UILabel			score;
	public UISprite			picture;

	public void Set( int numRank, string name, int score, string spriteName )
	{
		if( this.rank == null || this.score == null )
			return;

		this.rank.text = numRank.ToString();
		this.name.text = name;
		this.score.text = score.ToString();
		if (picture != null && spriteName != null)
		{
			if (!NGUITools.GetActive(picture)) NGUITools.SetActive(picture.gameObject, true);
			picture.spriteName = spriteName;
		}
	}
}
