using UnityEngine;
using UnityEngine.SceneManagement;

public class Bonus : MonoBehaviour
{
    void Start()
    {
        
    }
    /// <summary>
    /// Loads build index 3 and clears the restart flag so that scene's intro fade runs again.
    /// </summary>
    public void BonusLevel()
    {
            SceneManager.LoadScene(3);
            StartGame.Restarted = false;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
