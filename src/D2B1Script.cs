using UnityEngine;
using UnityEngine.UI;

public class D2B1Script : MonoBehaviour
{
    public Text ThisText;
    public Text NextText;
    public Button ThisButton;
    public Button NextButton;
    public Button NextButton2;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Advances the dialogue one step, replacing this text and button with the next text and two
    /// answer buttons.
    /// </summary>
    public void OnClick()
    {
        ThisText.gameObject.SetActive(false);
        NextText.gameObject.SetActive(true);
        ThisButton.gameObject.SetActive(false);
        NextButton.gameObject.SetActive(true);
        NextButton2 .gameObject.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        // Keeps play frozen every frame for as long as this dialogue object is active.
        Time.timeScale = 0f;
    }
}
