/*
 * Bounces this body vertically between y -5 and 5 at maxSpeed, starting at vertical speed coof ×
 * maxSpeed (3 by default), and copies its velocity to Body each frame.
 */
using UnityEngine;

public class PlatformMoving : MonoBehaviour
{
    public float coof;
    public float maxSpeed;
    public Rigidbody2D Body;
    public PlatformMoving()
    {
        coof = 1f;
        maxSpeed = 3f;
    }
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Rigidbody2D>().velocity = new Vector2(0, coof * maxSpeed); 
    }

    // Update is called once per frame
    void Update()
    {
        
        // Only the direction is set at the bounds, so a one-frame overshoot past a bound still
        // turns it back.
        if(GetComponent<Transform>().position.y<-5)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, maxSpeed);
        }
        if (GetComponent<Transform>().position.y > 5)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, -maxSpeed);
        }
        Body.velocity = GetComponent<Rigidbody2D>().velocity;
    }
}
