/*
 * Puts a tank model under this object, hands it to ObjectState in Start, and optionally adds a
 * projected shadow sized to the model's box collider. SetModel has to run before Start for its
 * model to be the one stored and measured.
 */
using UnityEngine;

[RequireComponent(typeof(ObjectState))]
public class ActiveModelManager : MonoBehaviour
{
    public GameObject model;
    public bool isCreateShadow = false;

    private ObjectState objectState;

    void Awake()
    {
        objectState = GetComponent<ObjectState>();
    }

    void Start()
    {
        objectState.model = model;

        CreateShadow();
    }

    void Update()
    {

    }

    public void SetModel(string type)
    {
        string path = "Model/" + type;
        GameObject tank = Resources.Load(path, typeof(GameObject)) as GameObject;

        SetModel(tank);
    }

    public void SetModel(GameObject type)
    {
        GameObject tank = Instantiate(type) as GameObject;
        // Naming the copy after the prefab drops Unity's "(Clone)" suffix, which keeps model.name
        // usable for the APC lookup in ActiveStatusManager.
        tank.name = type.name;

        tank.transform.parent = transform;
        tank.transform.localPosition = Vector3.zero;
        tank.transform.localRotation = Quaternion.identity;

        model = tank;
    }

    void CreateShadow()
    {
        if (isCreateShadow)
        {
            GameObject shadow = Instantiate(Shared.shadow) as GameObject;
            shadow.transform.parent = transform;
            // The shadow projector sits one unit above the tank and is turned 90 degrees on X so
            // it projects downward.
            shadow.transform.localPosition = new Vector3(0, 1, 0);
            shadow.transform.localRotation = Quaternion.Euler(90, 0, 0);

            BoxCollider info = model.collider as BoxCollider;
            float xSize = info.size.x * model.transform.localScale.x;
            float zSize = info.size.z * model.transform.localScale.z;

            Projector projector = shadow.GetComponent<Projector>();
            projector.aspectRatio = xSize / zSize;
            // Example: a 4 by 6 collider at scale 1 gives aspect 0.67 and orthographic size 3.3,
            // which is half the length plus 10%.
            projector.orthographicSize = zSize * 0.5f * 1.1f;
        }
    }
}
