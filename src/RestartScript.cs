using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Reloads the current scene. Time scale is static and stays at 0, so the loaded scene must
    /// restore it.
    /// </summary>
    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    // Update is called once per frame
    void Update()
    {
        // Holds the pause while the restart screen is visible.
        Time.timeScale = 0f;
    }
}
