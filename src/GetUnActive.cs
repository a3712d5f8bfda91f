using UnityEngine;

public partial class GetUnActive : MonoBehaviour
{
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
