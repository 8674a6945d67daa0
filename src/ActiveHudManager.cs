/*
 * Shows or hides a unit's overhead HUD depending on its alliance relative to the player, and keeps
 * its hp bar filled. Enemy HUDs start hidden; Target shows them and Default hides them again.
 */
using UnityEngine;

public class ActiveHudManager : MonoBehaviour
{
    private ObjectState objectState;

    void Awake()
    {
        objectState = GetComponent<ObjectState>();
    }

    void Start()
    {
        if (objectState.hudDisplay != null && Player.instance.state.alliance != objectState.alliance)
            NGUITools.SetActive(objectState.hudDisplay.gameObject, false);
    }

    void Update()
    {
        if (objectState.hudDisplay != null)
        {
            if (Player.instance.gameObject == gameObject)
            {
                // The player's own hp bar is kept hidden. Other units get hp over maxHP as floats,
                // so 30 of 120 gives 0.25 instead of the 0 that integer division would give.
                if (NGUITools.GetActive(objectState.hudDisplay.hp.gameObject))
                    NGUITools.SetActive(objectState.hudDisplay.hp.gameObject, false);
            }
            else
                objectState.hudDisplay.hp.value = (float)objectState.hp / (float)objectState.status.maxHP;
        }
    }

    void Target()
    {
        if (Player.instance.state.alliance != objectState.alliance)
            NGUITools.SetActive(objectState.hudDisplay.gameObject, true);
    }

    void Default()
    {
        if (Player.instance.state.alliance != objectState.alliance)
            NGUITools.SetActive(objectState.hudDisplay.gameObject, false);
    }
}
