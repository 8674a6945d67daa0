/*
 * Drives a dropped pickup through three states. An item given a position through SetInitPosition
 * first glides to the ground below that point with its collider off; any other item starts ready.
 * A ready item expires after activeTime unless it is picked up. OnPickItem either flies it to the
 * picker or delivers it at once, and ActivePicker hands the info to a living picker, plays effects
 * and destroys the item. Nothing advances while the game is not running.
 */
using UnityEngine;

[RequireComponent(typeof(DropItemInfo))]
public class DropItemManager : MonoBehaviour
{
	public bool followPicker = true;

    private DropItemInfo info;
    
    private float time;
    private State state;
    private bool isUpdateInitPostion;
    private Vector3 initPosition = Vector3.zero;
    private Transform picker;

    private enum State
    {
        INIT,
        UPDATE,
        PICK,
    }

	void Start ()
	{
        info = GetComponent<DropItemInfo>();

        // SetInitPosition has to be called before Start for the INIT glide to happen; otherwise
        // the item is pickable at once.
        state = isUpdateInitPostion ? State.INIT : State.UPDATE;
		collider.enabled = !isUpdateInitPostion;

        time = 0.0f;
	}
	
	void Update ()
	{
        if (GameMode.instance.isRun)
        {
            time += Time.smoothDeltaTime;

            switch (state)
            {
                case (State.INIT) :
                    {
                        // Lerp with a factor of 5 times delta covers a fixed share of the
                        // remaining gap each frame, so the motion eases out, and the 0.05
                        // threshold ends it.
                        transform.position = Vector3.Lerp(transform.position, initPosition, 5.0f * Time.smoothDeltaTime);

                        if (Vector3.Distance(transform.position, initPosition) < 0.05f)
                        {
                            time = 0.0f;
                            state = State.UPDATE;
                            collider.enabled = true;
                        }
                    }
                    break;
                case (State.UPDATE) :
                    {
                        // An activeTime of zero or less keeps the item forever; because time is
                        // reset when the glide ends, the lifetime counts from arrival.
                        if (info.activeTime > 0.0f && time >= info.activeTime)
                        {
                            Destroy(gameObject);
                        }
                    }
                    break;
                case (State.PICK) :
                    {
                        transform.position = Vector3.Lerp(transform.position, picker.position, 10.0f * Time.smoothDeltaTime);

                        if (Vector3.Distance(transform.position, picker.position) < 0.5f)
                        {
                            ActivePicker();
                        }
                    }
                    break;
            }
        }
	}

    private void OnPickItem(GameObject picker)
    {
        this.picker = picker.transform;

        if (followPicker)
        {
            time = 0.0f;
            state = State.PICK;
            collider.enabled = false;
        }
        else
        {
            ActivePicker();
        }
    }

    private void SetInitPosition(Vector3 position)
    {
        isUpdateInitPostion = true;

        RaycastHit hit;
        // Casts down from one unit above the given point onto the ground mask; if nothing is hit,
        // the raw position is kept.
        if (Physics.Raycast(position + new Vector3(0.0f, 1.0f, 0.0f), -Vector3.up, out hit, float.PositiveInfinity, Shared.groundMask))
        {
            position = hit.point;
        }

        initPosition = position;
    }

    private void ActivePicker()
    {
        ObjectState state = picker.GetComponent<ObjectState>();

        if (state.isAlive)
        {
            picker.SendMessage("OnPickItem", info);
        }
        
        // Destroy takes effect at the end of the frame, so the spawn and sound below can still
        // read this transform.
        Destroy(gameObject);

        if (info.takeParticle)
        {
            DummyObject.instance.Spawn(info.takeParticle, transform.position, Quaternion.identity);
        }

        if (info.takeSound && SaveData.instance.info.option.isPlayMusic)
        {
            AudioSource.PlayClipAtPoint(info.takeSound, transform.position, SaveData.instance.info.option.soundVolume);
        }
    }
}
