/*
 * Eases this object toward the player in x and z at a rate proportional to the remaining gap, and
 * pins followedCamera's height at positionY.
 */
using UnityEngine;

public class FixedCamera : MonoBehaviour
{
    public float offsetX;
    public float offsetZ;
    public float maximumDistance;
    public float playerVelocity;
    public float positionY;
    private float movementX;
    private float movementZ;
    public GameObject player;
    public GameObject followedCamera;
    public FixedCamera()
    {
        offsetX = -5;
        offsetZ = -10;
        maximumDistance = 2;
        playerVelocity = 10;
        positionY = 20;

    }
    void Update()
    {
        // Speed is the gap / maximumDistance × playerVelocity per second; with the defaults, a gap
        // of 4 moves 4/2 × 10 = 20 units per second, slowing as it closes.
        movementX = (player.transform.position.x + offsetX - transform.position.x) / maximumDistance;
        movementZ = (player.transform.position.z + offsetZ - transform.position.z) / maximumDistance;
        transform.position += new Vector3(movementX * playerVelocity * Time.deltaTime, 0, movementZ * playerVelocity * Time.deltaTime);
        // From the second frame on, the target offset is x 0, z -15, replacing the constructor's
        // -5 and -10.
        offsetZ = -15;
        offsetX = 0;

        Vector3 temp = followedCamera.transform.position;
        // Pins the followed camera height at positionY no matter how the player moves.
        temp.y = positionY;
        followedCamera.transform.position = temp;
    }
}
