/*
 * Carries one bullet's tuning, particle and sound assets, plus per-shot values that other code
 * sets: damage, length, shooter and whether it hit water.
 */
using UnityEngine;

public class BulletInfo : MonoBehaviour
{
    public int bulletID;

    public float speed;
    public float rebound;
    public float explosion;
    public int addDamage = 0;
    public bool penetrate = false;

    public GameObject fireParticle;
    public GameObject tailParticle;
    public GameObject hitFrontParticle;
    public GameObject hitSideParticle;
    public GameObject hitBackParticle;
    public GameObject hitTickParticle;
    public GameObject hitGroundParticle;
    public GameObject hitWaterParticle;

    public AudioClip fireSound;
    public AudioClip hitSound;
    public AudioClip tickSound;
    public AudioClip groundSound;
    public AudioClip waterSound;
    
    private static int lastBulletID = 0;

    private void Awake()
    {
        // Each instance takes the next number from a counter shared by all bullets and starting at
        // 0, so IDs stay unique within a run.
        bulletID = lastBulletID;
        lastBulletID++;
    }

    public int damage { get; set; }
    public float lenght { get; set; }
    
    public ObjectState shooter { get; set; }
    public bool isHitWater { get; set; }
}
