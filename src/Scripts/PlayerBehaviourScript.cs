using UnityEngine;

public class PlayerBehaviourScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D col){
        // Matches the object's name, not its tag, so renamed enemies won't log.
        if(col.gameObject.name == "Enemy"){
            Debug.Log("Aïe");
        }
        
    }
}
