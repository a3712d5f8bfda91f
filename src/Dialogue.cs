/*
 * Opens dialogue windows as the player moves right: the first between x 20 and 25, the second
 * between x 140 and 145. Each opens once, guarded by its IsGoing flag. Past x 160 it loads scene
 * 4.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Dialogue : MonoBehaviour
{
    private bool IsGoing;
    private bool IsGoing2;
    private bool IsGoing3;
    public Transform Player;
    public Text Text;
    public Text Text2;
    public Image Okno;
    public Image Okno2;
    public Button Button;
    public Button Button2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Both bounds are exclusive, so the player must be strictly inside the 5-unit band on some
        // frame.
        if (IsGoing == false && Player.position.x > 20 && Player.position.x < 25)
        {
            Cursor.visible = true;
            Text.gameObject.SetActive(true);
            Okno.gameObject.SetActive(true);            
            Button.gameObject.SetActive(true);
            IsGoing = true;
        }

        if (IsGoing2 == false &&  Player.position.x > 140 && Player.position.x < 145)
        {
            Cursor.visible = true;
            Text2.gameObject.SetActive(true);
            Okno2.gameObject.SetActive(true);
            Button2.gameObject.SetActive(true);
            IsGoing2 = true;
        }

        // Clearing Restarted lets a StartGame in the loaded scene run its intro fade from the
        // start.
        if (IsGoing3 == false &&Player.position.x > 160)
        {
            SceneManager.LoadScene(4);
            StartGame.Restarted = false;
        }
    }
}
