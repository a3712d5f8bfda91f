/*
 * Drives a 2D character. FixedUpdate tests for ground at groundCheck, feeds the Animator, and sets
 * horizontal speed and facing only while grounded. Update reads the jump keys against the grounded
 * flag that FixedUpdate last stored.
 */
using UnityEngine;

public class CharacterControllerScript : MonoBehaviour
{
    public float maxSpeed;
    public float groundRadius;
    private bool isFacingRight;
    private bool isGrounded;
    private Animator anim;
    public Transform groundCheck;
    public LayerMask whatIsGround;
    public CharacterControllerScript()
    {
        maxSpeed = 10;
        isFacingRight = true;
        groundRadius = 1.985f;
    }
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }
    void FixedUpdate()
    {
        // Both corners share one y, so the area is a flat strip 2 × groundRadius wide, 3.97 by
        // default, centred on groundCheck.
        isGrounded = Physics2D.OverlapArea(new Vector2(groundCheck.position.x - groundRadius, groundCheck.position.y), new Vector2(groundCheck.position.x + groundRadius, groundCheck.position.y),whatIsGround);
        anim.SetBool("Ground", isGrounded);
        anim.SetFloat("vSpeed", GetComponent<Rigidbody2D>().velocity.y);
        // In the air, velocity and facing keep their last values, so steering needs ground
        // contact.
        if (isGrounded == false) return;
        float move = Input.GetAxis("Horizontal");
        anim.SetFloat("Speed", Mathf.Abs(move));
        GetComponent<Rigidbody2D>().velocity = new Vector2(move * maxSpeed, GetComponent<Rigidbody2D>().velocity.y);
        if (move > 0 && !isFacingRight)
            Flip();
        else if ( move < 0 && isFacingRight)
            Flip();
    }

    // Update is called once per frame
    void Update()
    {
        if (isGrounded == true) 
        {
            if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.W))
            {
                anim.SetBool("Ground", false);
                // A 600-unit upward force is added once per key press; clearing Ground first lets
                // the animator leave the grounded state at once.
                GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 600));
            }
        }        
    }
    private void Flip()
    {
        isFacingRight = !isFacingRight;
        Vector3 temp = transform.localScale;
        // Facing is mirrored by negating the x scale, for example 1 becomes -1.
        temp.x *= -1;
        transform.localScale = temp;
    }
}
