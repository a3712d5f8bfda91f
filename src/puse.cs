/*
 * Pause menu: Escape toggles ispuse unless Fon is active, and Update turns that into time scale 0
 * or 1. While paused, OnGUI draws three buttons: resume, open the options panel, and load scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class puse : MonoBehaviour
{
    private float timer;
    private bool ispuse;
    private bool guipuse;
    public Image Fon;
    public Image Image;
    public Button Button;
    public Slider Slider;
    
    void Update()
    {
        // The timer from the previous frame is applied before this frame's input, so a toggle
        // takes effect one frame later.
        Time.timeScale = timer;

        if(!Fon.gameObject.activeInHierarchy && Input.GetKeyDown(KeyCode.Escape)&&ispuse==false)
        {
            ispuse = true;
        }
        else if(Input.GetKeyDown(KeyCode.Escape)&&ispuse==true)
        {
            Cursor.visible = false;
            ispuse = false;
        }

        if (ispuse)
        { 
            timer = 0f;
            guipuse = true;
        }

        if (!ispuse)
        {
            timer = 1f;
            guipuse = false;
        }
    }

    public void OnGUI()
    {
        if (guipuse == true) 
        {
            Cursor.visible = true;
            if (GUI.Button(new Rect(Screen.width / 2 - 60, Screen.height / 2 - 100, 150, 45), "Продолжить"))
            {
                ispuse = false;
                // Update's !ispuse branch resets timer to 1 on its next run.
                timer = 0f;
                Cursor.visible = false;
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 60, Screen.height / 2 - 50, 150, 45), "Настройки"))
            {
                ispuse = false;
                timer = 0f;
                // Opens the options image, button and slider; time scale returns to 1 through
                // Update unless another script holds it at 0.
                Image.gameObject.SetActive(true);
                Button.gameObject.SetActive(true);
                Slider.gameObject.SetActive(true);
            }
            if (GUI.Button(new Rect(Screen.width / 2 - 60, Screen.height / 2 , 150, 45), "В меню"))
            {
                ispuse = false;
                timer = 0f;
                SceneManager.LoadScene(0);
            }
        }
    }
}
