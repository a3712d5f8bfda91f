using UnityEngine;
using UnityEngine.UI;

public class ViewOptions : MonoBehaviour
{
    public Image Image;
    public Button Button;
    public Slider Slider;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void GetUActive()
    {
        Image.gameObject.SetActive(true);
        Button.gameObject.SetActive(true);
        Slider.gameObject.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
