using UnityEngine;
using UnityEngine.UI;

public class D2B22Sckript : MonoBehaviour
{
    public Text ThisText;
    public Text NextText;
    public Button ThisButton;
    public Button ThisButton2;
    public Button NextButton2;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Records the choice that leads to the ending where PlayerChoose is true, and shows the next
    /// text.
    /// </summary>
    public void OnClick()
    {
        ThisText.gameObject.SetActive(false);
        NextText.gameObject.SetActive(true);
        ThisButton.gameObject.SetActive(false);
        ThisButton2.gameObject.SetActive(false);
        NextButton2 .gameObject.SetActive(true);
        Death.PlayerChoose = true;
    }
    // Update is called once per frame
    void Update()
    {
    }
}
