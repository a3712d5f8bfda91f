using UnityEngine;

public class Exit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// Quits the built player; the call has no effect inside the editor.
    /// </summary>
    public void Close()
    {
        Application.Quit();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
