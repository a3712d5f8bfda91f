using UnityEngine;

public partial class ViewOptions : MonoBehaviour
{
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
