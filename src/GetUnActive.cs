using UnityEngine;
using UnityEngine.UI;

public class GetUnActive : MonoBehaviour
{
    public Image Image;
    public Button Button;
    public Text Text;
    public Slider Slider;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Hides the whole options panel, including the volume slider.
    /// </summary>
    public void GetUActive()
    {
        Image.gameObject.SetActive(false);
        Button.gameObject.SetActive(false);
        Text.gameObject.SetActive(false);
        Slider.gameObject.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
