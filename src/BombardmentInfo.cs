/*
 * Holds the settings of one bombardment strike (alliance, blast radius, delay before impact,
 * damage and effects), which BombardmentManager reads and passes to each target it hits.
 */
using UnityEngine;

public class BombardmentInfo : MonoBehaviour
{
    public int alliance;
	public float radius;
    public float delay;
    public int demage;

    public GameObject bombParticle;
    public AudioClip dropSound;
    public AudioClip explosionSound;

    private void SetAlliance(int alliance)
    {
        this.alliance = alliance;
    }

    public ObjectState shooter { get; set; }

    private void SetShooter(ObjectState shooter)
    {
        this.shooter = shooter;
    }

    private void SetDamage(int damage)
    {
        demage = damage;
    }
}
