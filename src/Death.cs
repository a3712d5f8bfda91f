/*
 * Ends the run when the player drops below y -10 or a flat strip at groundCheck touches the
 * whatIsPike layers: it shows the cursor and death screen and freezes time. Pressing R reloads the
 * current scene. PlayerChoose is a static flag that keeps its value across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Death : MonoBehaviour
{
    public static bool PlayerChoose;
    public float groundRadius;
    public Transform groundCheck;
    public LayerMask whatIsPike;
    public Button ExitButton;
    public Button ReButton;
    public Image DeathImage;
    public Text Text;
    public Death()
    {
        groundRadius = 2f;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The strip is 2 × groundRadius wide, 4 by default, at groundCheck's height.
        if (transform.position.y < -10f || Physics2D.OverlapArea(new Vector2(groundCheck.position.x - groundRadius, groundCheck.position.y), new Vector2(groundCheck.position.x + groundRadius, groundCheck.position.y), whatIsPike))
        {
            Cursor.visible = true;
            ExitButton.gameObject.SetActive(true);
            ReButton.gameObject.SetActive(true);
            DeathImage.gameObject.SetActive(true);
            Text.gameObject.SetActive(true);
            Time.timeScale = 0f;
        }
        if (Input.GetKeyUp("r"))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
    }
}
