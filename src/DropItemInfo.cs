/*
 * Describes a pickup: its type, how long it stays active, its take effects, and the value handed
 * to whoever picks it up.
 */
using UnityEngine;

public class DropItemInfo : MonoBehaviour
{
    public Defined.DropItemType type;
    public float activeTime;

    public GameObject takeParticle;
    public AudioClip takeSound;

    public int value;

    private void SetValue(int value)
    {
        this.value = value;
    }
}
