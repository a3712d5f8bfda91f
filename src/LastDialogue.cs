/*
 * Steps through a chain of texts, one per click, while Update keeps time frozen. Texts needs at
 * least eight entries. Text 3 branches on Death.PlayerChoose, and a click while text 7 shows loads
 * scene 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LastDialogue : MonoBehaviour
{
    public Text[] Texts;

    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void Click()
    { 
        // Checks run from the end of the chain backward, so a text turned on by one step is not
        // advanced again in the same click; for example, 0 → 1 enables text 1 after its own check
        // has passed.
        if (Texts[7].gameObject.activeSelf)
        {
            SceneManager.LoadScene(2);
        }

        if (Texts[5].gameObject.activeSelf || Texts[6].gameObject.activeSelf)
        {
            Texts[6].gameObject.SetActive(false);
            Texts[5].gameObject.SetActive(false);
            Texts[7].gameObject.SetActive(true);
        }

        // With PlayerChoose false, the chain goes 3 → 6 → 7; with it true, it goes 3 → 4 → 5 → 7.
        if (Texts[3].gameObject.activeSelf && Death.PlayerChoose == false)
        {
            Texts[3].gameObject.SetActive(false);
            Texts[6].gameObject.SetActive(true);
        }

        if (Texts[4].gameObject.activeSelf)
        {
            Texts[4].gameObject.SetActive(false);
            Texts[5].gameObject.SetActive(true);
        }
        if (Texts[3].gameObject.activeSelf && Death.PlayerChoose)
        {
            Texts[3].gameObject.SetActive(false);
            Texts[4].gameObject.SetActive(true);
        }
        if (Texts[2].gameObject.activeSelf)
        {
            Texts[2].gameObject.SetActive(false);
            Texts[3].gameObject.SetActive(true);
        }
        if (Texts[1].gameObject.activeSelf)
        {
            Texts[1].gameObject.SetActive(false);
            Texts[2].gameObject.SetActive(true);
        }
        if (Texts[0].gameObject.activeSelf)
        {
            Texts[0].gameObject.SetActive(false);
            Texts[1].gameObject.SetActive(true);
        }

    }

    // Update is called once per frame
    void Update()
    {
        Time.timeScale = 0f;
    }
}
