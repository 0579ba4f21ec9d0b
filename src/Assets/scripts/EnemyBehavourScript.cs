/*
 * Moves this object toward the object named Player21 at speed units per second, and logs a message
 * while it is within 0.6 units.
 */
using UnityEngine;

public class EnemyBehavourScript : MonoBehaviour
{
    public float speed = 1f;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Transform target = GameObject.Find("Player21").transform;
        float step = speed * Time.deltaTime; // calculate distance to move

        transform.position = Vector2.MoveTowards(transform.position, target.position, step);
        // This logs on every frame spent in range, not just once.
        if(Vector2.Distance(transform.position, target.position) < 0.6f){
            Debug.Log("Aïe!");
        }
    }
}
