/*
 * Extends a level to the right. When the last platform is within 50 units ahead of groundCheck, it
 * clones the first platform at a random offset. It adds backgrounds at 16.3 spacing within 100
 * units. Once the oldest of each is 100 units behind, it is destroyed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RandomGeneration : MonoBehaviour
{    
    private int x;
    private int y;
    public List<GameObject> Platforms;
    public List<GameObject> BackGrounds;
    public Transform groundCheck;
    // Start is called before the first frame update
    void Start()
    {
    
    }
    private void SpawnPlatform()
    {
        // Integer Range excludes its max, so x is 10 to 19; wider gaps get a narrower y, for
        // example x 18 or 19 gives y -2.
        x = Random.Range(10, 20);
        if(x<16)
        {
            y = Random.Range(-5, 4);
        }
        else if (x>=16 && x<=17)
        {
            y = Random.Range(-3, 2);
        }
        else if(x>17 && x<18)
        {
            y = Random.Range(-2, 1);
        }
        else if(x>=18)
        {
            y = Random.Range(-2, -1);
        }
       
        // If the new y would fall outside -8 to 5, both exclusive, nothing spawns; Update retries
        // next frame with fresh numbers.
        if ((Platforms[Platforms.Count-1].gameObject.transform.position + new Vector3(x, y)).y >-8 
            && (Platforms[Platforms.Count -1].gameObject.transform.position + new Vector3(x, y)).y < 5)
        {
            Platforms.Add(Instantiate(Platforms.First()));
            Platforms.Last().transform.position = Platforms[Platforms.Count - 2].gameObject.transform.position + new Vector3(x, y);
        }
    }

    private void SpawnBackGround()
    {
        // Clones the second-last background, so BackGrounds needs at least two entries.
        BackGrounds.Add(Instantiate(BackGrounds[BackGrounds.Count - 2]));
        BackGrounds.Last().transform.position = BackGrounds[BackGrounds.Count - 2].gameObject.transform.position + new Vector3(16.3f, 0);
    }
    // Update is called once per frame
    void Update()
    {
        if ((Platforms.Last().gameObject.transform.position.x-groundCheck.position.x) < 50)
        {
            SpawnPlatform();
        }
        if ((BackGrounds.Last().gameObject.transform.position.x - groundCheck.position.x) < 100)
        {
            SpawnBackGround();
        }
        if ((Platforms.First().gameObject.transform.position.x -groundCheck.position.x) < -100)
        {
            Destroy(Platforms.First());
            Platforms.RemoveAt(0);
        }
        if ((BackGrounds.First().gameObject.transform.position.x -groundCheck.position.x) < -100)
        {
            Destroy(BackGrounds.First());
            BackGrounds.RemoveAt(0);
        }
    }
}
