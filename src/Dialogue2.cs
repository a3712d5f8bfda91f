using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Dialogue2 : MonoBehaviour
{
    private bool IsGoing;
    public Transform Player;
    public Text Text;
    public Image Okno;
    public Button Button;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
            // Opens this scene's dialogue once when the player passes x 155.
            if (IsGoing == false && Player.position.x > 155)
            {
                Cursor.visible = true;
                Text.gameObject.SetActive(true);
                Okno.gameObject.SetActive(true);
                Button.gameObject.SetActive(true);
                IsGoing = true;
           }
    }
}
