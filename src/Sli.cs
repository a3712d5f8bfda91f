using UnityEngine;
using UnityEngine.UI;

public class Sli : MonoBehaviour
{
    public Slider slider;
    // Start is called before the first frame update
    void Start()
    {
        // Starts the slider at the current global volume, then writes the slider back every frame;
        // the volume range is 0 to 1.
        slider.value = AudioListener.volume;
    }

    // Update is called once per frame
    void Update()
    {
        AudioListener.volume = slider.value;
    }
}
