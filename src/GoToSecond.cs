using UnityEngine;
using UnityEngine.UI;

public class GoToSecond : MonoBehaviour
{
    public Text First;
    public Text Second;
    public Button This;
    public Button SecondButton;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Advances the dialogue from the first text to the second.
    /// </summary>
    public void OnClick()
    {
        First.gameObject.SetActive(false);
        Second.gameObject.SetActive(true);
        This.gameObject.SetActive(false);
        SecondButton.gameObject.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        // Holds time at 0 for as long as the dialogue is active.
        Time.timeScale = 0f;
    }
}
