/*
 * OnActive sends TouchMine with the MineInfo to the object that set the mine off and plays its
 * effects; the next running Update then destroys the mine.
 */
using UnityEngine;

public class MineManager : MonoBehaviour
{
    private MineInfo info;

    private bool isActive = false;

	void Start ()
    {
        info = GetComponent<MineInfo>();
    }
	
	void Update ()
    {
        // Destruction waits for the game to run, so a mine triggered during a pause stays until
        // play resumes.
        if (GameMode.instance.isRun && isActive)
        {
            Destroy(gameObject);
        }
    }

    private void OnActive(GameObject picker)
    {
        isActive = true;

        picker.SendMessage("TouchMine", info);

        if (info.particle)
        {
            DummyObject.instance.Spawn(info.particle, transform.position, Quaternion.identity);
        }

        if (info.sound && SaveData.instance.info.option.isPlayMusic)
        {
            AudioSource.PlayClipAtPoint(info.sound, transform.position, SaveData.instance.info.option.soundVolume);
        }
    }
}
