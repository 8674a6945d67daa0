/*
 * Holds a mine's damage and the particle and sound played when it triggers.
 */
using UnityEngine;

public class MineInfo : MonoBehaviour
{
    public int damage;
    public GameObject particle;
    public AudioClip sound;
}
