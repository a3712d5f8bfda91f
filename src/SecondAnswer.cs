using UnityEngine;
using UnityEngine.UI;

public class SecondAnswer : MonoBehaviour
{
    public Text Second;
    public Text Third;
    public Button This;
    public Button ThirdButton;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Advances the dialogue from the second text to the third.
    /// </summary>
    public void OnClick()
    {
        Second.gameObject.SetActive(false);
        Third.gameObject.SetActive(true);
        This.gameObject.SetActive(false);
        ThirdButton.gameObject.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        // Holds time at 0 while this dialogue is shown.
        Time.timeScale = 0f;
    }
}
