/*
 * Kicks a turret back along its local forward axis after a shot and eases it back to its start
 * position. Fire sets the strength and restarts the timer, and Update moves the turret each frame
 * until reboundTime has passed.
 */
using UnityEngine;

public class TurretRebound : MonoBehaviour {

    public float reboundTime = 0.15f;
    public float reboundLength = 0.6f;

    private bool isActive;
    private float time;
    private float rebound;
    private Vector3 initPosition;
    private Quaternion rotation;

	// Use this for initialization
	void Start () {
        isActive = false;
        time = 0f;
        initPosition = transform.localPosition;
        rotation = transform.localRotation;
	}
	
	// Update is called once per frame
	void Update () {
        if (isActive)
        {
            time += Time.smoothDeltaTime;
            if (time < reboundTime)
            {
                // The offset peaks mid-way and ends at rest. At half of 0.15 s, percent is about
                // 0.71, and the offset is about 0.80 of reboundLength times rebound.
                float percent = Mathf.Sin(90f * Mathf.Deg2Rad * Mathf.Clamp01(time / reboundTime));
                float currentDist = Mathf.Sin(180f * Mathf.Deg2Rad * percent) * reboundLength * rebound;
                Vector3 currentPos = initPosition - rotation * Vector3.forward * currentDist;
                transform.localPosition = currentPos;
            }
            else
            {
                isActive = false;
                transform.localPosition = initPosition;
            }
        }
	}

	void Fire(GameObject bulletPrefab)
	{
        BulletInfo bullet = bulletPrefab.GetComponent<BulletInfo>();
        isActive = true;
        // Lerp clamps its input, so a bullet rebound of 0 gives 0.2, 2500 gives 0.6, and 5000 or
        // more gives 1.
        rebound = Mathf.Lerp(0.2f, 1f, bullet.rebound / 5000f);
        rotation = transform.localRotation;
        time = 0f;
	}
}
