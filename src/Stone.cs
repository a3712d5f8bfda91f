using UnityEngine;

public class Stone : MonoBehaviour
{
    public GameObject Stone1;
    public GameObject Stone2;
    // Start is called before the first frame update
    void Start()
    {
        // After the intro has been seen, this swaps in the alternate stone.
        if (StartGame.Restarted == true)
        {
            Stone1.SetActive(false);
            Stone2.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
