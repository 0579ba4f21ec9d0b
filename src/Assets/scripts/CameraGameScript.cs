/*
 * Each frame, snaps the camera onto the player, then ten units back on z.
 */
using UnityEngine;

public class CameraGameScript : MonoBehaviour
{
    public GameObject player;

    private void Update()
    {
        transform.position = player.transform.position;
        transform.position -= Vector3.forward * 10;
    }
    
}
