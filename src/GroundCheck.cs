using UnityEngine;

/// <summary>
/// This class has no behaviour; the component only serves as an object to attach in the scene.
/// </summary>
public class GroundCheck : MonoBehaviour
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
