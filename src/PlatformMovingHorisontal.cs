/*
 * Moves this body back and forth along x between its start pos and pos + Distance at maxSpeed. At
 * each reversal, if the strip at groundCheck touches whatIsGround, Player's velocity is set to
 * match.
 */
using UnityEngine;

public class PlatformMovingHorisontal : MonoBehaviour
{
    public float coof;
    public float maxSpeed;
    public float Distance;
    public float groundRadius;
    private float pos;
    public Transform groundCheck;
    public LayerMask whatIsGround;
    public Rigidbody2D Player;
    public PlatformMovingHorisontal()
    {
        coof = 1f;
        maxSpeed = 3f;
        Distance = 20f;
        groundRadius = 1.985F;
    }
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Rigidbody2D>().velocity = new Vector2(coof * maxSpeed, 0);
        // pos is the left bound; starting at x 0 with Distance 20, reversals happen past 0 and
        // past 20.
        pos = GetComponent<Transform>().position.x;
    }

    // Update is called once per frame
    void Update()
    {
        if (GetComponent<Transform>().position.x < pos)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(maxSpeed, 0);
            // The player is pushed only on frames spent beyond a bound, and its vertical velocity
            // is zeroed too.
            if (Physics2D.OverlapArea(new Vector2(groundCheck.position.x - groundRadius, groundCheck.position.y),new Vector2(groundCheck.position.x + groundRadius, groundCheck.position.y), whatIsGround))
            {
            Player.velocity = new Vector2(maxSpeed, 0);
            }
        }
        if (GetComponent<Transform>().position.x > pos + Distance)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(-maxSpeed, 0);
            if (Physics2D.OverlapArea(new Vector2(groundCheck.position.x - groundRadius, groundCheck.position.y),new Vector2(groundCheck.position.x + groundRadius, groundCheck.position.y), whatIsGround))
            {
                Player.velocity = new Vector2(-maxSpeed, 0);
            }
        }
    }
}
