using UnityEngine;
using UnityEngine.UI;

public class Moving : MonoBehaviour
{
    public float maxSpeed;
    public Image Window;
    public Moving()
    {
        maxSpeed = 3f;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Moves the object at a constant speed to the right, and stops it while the window is
        // open.
        if (Window.gameObject.activeSelf==false)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(maxSpeed, 0);
        }
        else if (Window.gameObject.activeSelf == true)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        }
    }
}
