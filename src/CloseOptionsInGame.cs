/*
 * While this is active, Update freezes time every frame. GetUActive hides the image, button and
 * slider, restores time scale 1 and hides the cursor.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloseOptionsInGame : MonoBehaviour
{
    public Image Image;
    public Button Button;
    public Slider Slider;
    void Start()
    {
        Cursor.visible = true;
    }
    public void GetUActive()
    {
        Image.gameObject.SetActive(false);
        Button.gameObject.SetActive(false);
        Slider.gameObject.SetActive(false);
        Time.timeScale = 1f;
        Cursor.visible = false;
    }
    // Update is called once per frame
    void Update()
    {
        Time.timeScale = 0f;
    }
}
