/*
 * Shows an achievement notice. End_Up passes the widget to Shared.UITween with 1, and End_Down
 * sets a flag so the next Update destroys the whole object.
 */
using UnityEngine;

public class AchieveAlram : MonoBehaviour
{
    public UIWidget widget;
    public UILabel msg;

    bool isInactive = false;

    void Update()
    {
        if (isInactive)
            Destroy(gameObject);
    }

    public void End_Up()
    {
        Shared.UITween(widget.gameObject, 1);
    }

    public void End_Down()
    {
        Inactive();
    }

    void Inactive()
    {
        isInactive = true;
    }

    void SetMessage(string msg)
    {
        this.msg.text = msg;
    }
}
