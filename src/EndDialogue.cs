using UnityEngine;
using UnityEngine.UI;

public class EndDialogue : MonoBehaviour
{
    public Text ThisText;
    public Image Window;
    public Button ThisButton;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Closes the dialogue window, resumes time and hides the cursor.
    /// </summary>
    public void OnClick()
    {
        ThisText.gameObject.SetActive(false);
        Window.gameObject.SetActive(false);
        ThisButton.gameObject.SetActive(false);
        Time.timeScale = 1f;
        Cursor.visible = false;
    }
    // Update is called once per frame
    void Update()
    {
        // Forces a pause every frame while the dialogue is open; the pause lifts only once this
        // object is disabled.
        Time.timeScale = 0f;
    }
}
