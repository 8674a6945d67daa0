/*
 * Runs a timed bombardment at this object's position. On start it places a ground marker sized to
 * the blast radius and plays the drop sound stretched to the delay. Each running frame then
 * advances a timer. At the delay it sends OnBombardment with the BombardmentInfo to every body
 * collider in range, spawns effects and destroys itself. While the game is not running the timer
 * stops and the sound pauses.
 */
using UnityEngine;

public class BombardmentManager : MonoBehaviour
{
    public GameObject playerMarkPrefab;
    public GameObject enemyMarkPrefab;

    private Transform mark;
    private BombardmentInfo info;
    private float delayTime;

	void Start ()
    {
        info = GetComponent<BombardmentInfo>();

        if (!info)
        {
            Debug.LogError(name + " : BombardmentInfo is null");
        }

        delayTime = 0.0f;

        ObjectState state = Player.instance.state;

        // A strike with the same alliance as the player gets the player marker; any other strike
        // gets the enemy marker.
        GameObject prefab = (state.alliance == info.alliance ? playerMarkPrefab : enemyMarkPrefab);

        GameObject clone = Instantiate(prefab) as GameObject;

        clone.transform.parent = transform;
        clone.transform.localPosition = Vector3.zero;
        clone.transform.localRotation = Quaternion.identity;
        // A Y scale of zero flattens the marker, and X and Z follow the radius, so a radius of 3
        // gives a 3-by-3 footprint relative to the prefab.
        clone.transform.localScale = new Vector3(info.radius, 0.0f, info.radius);

        mark = clone.transform;

        if (info.dropSound)
        {
            audio.clip = info.dropSound;
            // Pitch rescales playback so the clip ends about when the bomb lands: a 2 s clip with
            // a 4 s delay plays at pitch 0.5.
            audio.pitch = info.dropSound.length / info.delay;
            audio.Play();
        }
    }
	
	void Update ()
    {
        if (GameMode.instance.isRun)
        {
            delayTime += Time.smoothDeltaTime;

            if (delayTime >= info.delay)
            {
                Collider[] colliders = Physics.OverlapSphere(transform.position, info.radius, Shared.activeMask);

                foreach (Collider collider in colliders)
                {
                    if (collider.tag == Shared.body)
                    {
                        // Body colliders sit on a child of the object holding ObjectState, so the
                        // lookup goes through the parent.
                        ObjectState target = collider.transform.parent.GetComponent<ObjectState>();
                        target.SendMessage("OnBombardment", info);
                    }
                }

                if (info.bombParticle)
                {
                    DummyObject.instance.Spawn(info.bombParticle, transform.position, transform.rotation);
                }

                if (info.explosionSound && SaveData.instance.info.option.isPlayMusic)
                {
                    AudioSource.PlayClipAtPoint(info.explosionSound, transform.position, SaveData.instance.info.option.soundVolume);
                }

                Destroy(gameObject, 0.0f);
            }
            else
            {
                // percent falls from 1 to 0 as impact nears, and squaring it slows the spin
                // faster: 10 degrees per frame at start, 2.5 at halfway, 0 at impact.
                float percent = 1.0f - Mathf.Clamp01(delayTime / info.delay);

                if (mark != null)
                {
                    mark.Rotate(0.0f, percent * percent * 10.0f, 0.0f);
                }

                // Resumes the drop sound after the pause branch below stopped it.
                if (!audio.isPlaying)
                {
                    audio.Play();
                }
            }
        }
        else
        {
            if (audio.isPlaying)
            {
                audio.Pause();
            }
        }
    }
}
