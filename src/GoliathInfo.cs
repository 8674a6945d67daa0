/*
 * Holds movement speed, turn rate, damage, explosion effects and shooter for a Goliath unit.
 */
using UnityEngine;

public class GoliathInfo : MonoBehaviour
{
    public float speed;
	public float rotateSpeed;
    public int demage;
    public GameObject bombParticle;
    public AudioClip explosionSound;

    public ObjectState shooter { get; set; }

    private void SetDamage(int damage)
    {
        demage = damage;
    }
}
