using UnityEngine;
using UnityEngine.SceneManagement;

public class Fader2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }
    public void Click()
    { 
        // Clears the restart flag so the next scene plays its intro fade.
        StartGame.Restarted = false;
        SceneManager.LoadScene(3);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
