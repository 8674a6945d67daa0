using UnityEngine;

/// <summary>
/// Stores a target and looks up its GoldenTruckInfo, logging an error when that is absent.
/// </summary>
public class GoldenTruckManager : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        info = GetComponent<GoldenTruckInfo>();
        if (info == null)
        {
            Debug.LogError("GoldenTruckInfo is null.");
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void SetTarget(GameObject target)
    {
        this.target = target;
    }

    private GameObject target;
    private GoldenTruckInfo info;
}
