/*
 * Start makes Fon fully opaque and hides the cursor. Update fades it out while hiding Player, then
 * reveals Player and sets the static Restarted.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartGame : MonoBehaviour
{
    public static bool Restarted;
    public Image Fon;
    public Image Okno;
    public Text Text;
    public Color fadeOutColor;
    private bool fadeOut;
    private float alphaColor;
    public GameObject Player;

    // Start is called before the first frame update
    void Start()
    {
        Fon.color = new Color(fadeOutColor.r, fadeOutColor.g, fadeOutColor.b, 1);
        fadeOut = true;
        Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (fadeOut == true && Restarted == false)
        {
            // Lerp removes deltaTime × 0.5 of the remaining alpha each frame, so alpha falls from
            // 1 to 0.05 in about six seconds.
            alphaColor = Mathf.Lerp(Fon.color.a, 0, Time.deltaTime * 0.5f);
            Fon.color = new Color(fadeOutColor.r, fadeOutColor.g, fadeOutColor.b, alphaColor);
            Player.SetActive(false);
            Text.gameObject.SetActive(true);
            Fon.gameObject.SetActive(true);
            Okno.gameObject.SetActive(true);
        }
        // When Restarted is already true, alphaColor stays 0, so this branch finishes at once and
        // skips the fade.
        if (alphaColor < 0.05 && fadeOut == true)
        {
            Player.SetActive(true);
            fadeOut = false;
            Fon.gameObject.SetActive(false);          
            Okno.gameObject.SetActive(false);
            Text.gameObject.SetActive(false);
            Restarted = true;
        }
    }
}
