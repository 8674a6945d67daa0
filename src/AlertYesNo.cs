/*
 * Keeps at most one yes/no dialog. The instance property spawns the "System/AlertYesNo" prefab on
 * first access, Awake keeps the first copy and destroys any extra, and OnDestroy clears the static
 * so the next access spawns a new one. Active sets the text and the yes callback; OnYes runs that
 * callback without closing the dialog, while OnNo destroys it.
 */
using UnityEngine;

public class AlertYesNo : MonoBehaviour
{
    public delegate void Callback();

    static AlertYesNo s_instance;
    public static AlertYesNo instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject alertObj = Instantiate(Resources.Load("System/AlertYesNo")) as GameObject;
                s_instance = alertObj.GetComponent<AlertYesNo>();
            }

            return s_instance;
        }
    }

    public UILabel message;

    Callback onOKDelegate;

    /// <summary>
    /// Checks for an open dialog without spawning one, which reading instance would do.
    /// </summary>
    public static bool IsActive()
    {
        return s_instance != null;
    }

    public void Active(string msg, Callback okDelegate)
    {
        message.text = msg;
        onOKDelegate = okDelegate;
    }

    public void Inactive()
    {
        if (s_instance)
        {
            Object.Destroy(gameObject);
            s_instance = null;
        }
    }

    void Awake()
    {
        if (s_instance == null)
            s_instance = this;
        else
        {
            Debug.LogError("AlertYesNo is singleton");
            Destroy(gameObject);
        }
    }

    void OnDestroy()
    {
        s_instance = null;
    }

    public void OnYes()
    {
        onOKDelegate();
    }

    public void OnNo()
    {
        Destroy(gameObject);
    }
}
