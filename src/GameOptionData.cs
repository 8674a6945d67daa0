using UnityEngine;

/// <summary>
/// Game settings from the data set's config (PreContact fills them). Persistent singleton.
/// </summary>
public class GameOptionData : PersistentSingleton<GameOptionData>
{
	public float DiffHorizontal;
	public float DiffVertical;
	public float CAM_INIT_DISTANCE;
	public float CAM_INIT_ELEVATION_ANGEL;
	public float CAM_INIT_TRAVERSE_ANGEL;
	public float CAM_INIT_LOOKAT_DISTANCE;

	// Chances in percent that a destroyed vehicle with a random metal reward drops copper or iron.
	public int chanceCopper;
	public int chanceIron;

	public float MinFireTime;

	public int MAX_IMAGE_COUNT;
	public int MAX_LABEL_COUNT;

	/// <summary>
	/// One roll from 0 to 99: below chanceCopper gives copper, the next chanceIron give iron, the
	/// rest nothing.
	/// </summary>
	public Defined.Metal ChanceMetal() {
		int roll = Random.Range(0, 100);
		if (roll < chanceCopper)
			return Defined.Metal.COPPER;
		if (roll < chanceCopper + chanceIron)
			return Defined.Metal.IRON;
		return Defined.Metal.NONE;
	}
}
