using UnityEngine;

/// <summary>
/// Has no behaviour; its empty Start and Update add nothing to the scene.
/// </summary>
public class walk : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
