/*
 * Loads build index loadScene, default 1, and clears StartGame.Restarted so the intro fade runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Fader : MonoBehaviour
{
    public int loadScene = 1;
    public void ButtonStartGame()
    {
        SceneManager.LoadScene(loadScene);
        StartGame.Restarted = false;
    }
    void Update()
    {
        
    }
}
