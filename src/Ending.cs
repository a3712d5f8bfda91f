using UnityEngine;
using UnityEngine.UI;

public class Ending : MonoBehaviour
{
    public Image Image;
    public Image Image2;
    public AudioSource AudioClip;
    public AudioSource AudioClip2;
    // Start is called before the first frame update
    void Start()
    {
        // Shows the image and audio for the ending picked by the earlier dialogue choice; exactly
        // one branch runs.
        if (Death.PlayerChoose)
        {
            Image.gameObject.SetActive(true);
            AudioClip.gameObject.SetActive(true);
        }
        if (Death.PlayerChoose == false)
        {
            Image2.gameObject.SetActive(true);
            AudioClip2.gameObject.SetActive(true);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
