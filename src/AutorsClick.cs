/*
 * Reveals a panel made of one image, one button and one text by activating their game objects when
 * GetActive runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutorsClick : MonoBehaviour
{
    public Image Image;
    public Button Button;
    public Text Text;
    void Start()
    {
        
    }
    public void GetActive()
    {
        Image.gameObject.SetActive(true);
        Button.gameObject.SetActive(true);
        Text.gameObject.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
