using UnityEngine;
using UnityEngine.UI;

public class ThirdAnswer : MonoBehaviour
{
    public Text ThisText;
    public Text NextText;
    public Button ThisButton;
    public Button NextButton;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void OnClick()
    {
        ThisText.gameObject.SetActive(false);
        NextText.gameObject.SetActive(true);
        ThisButton.gameObject.SetActive(false);
        NextButton.gameObject.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        Time.timeScale = 0f;
    }
}
