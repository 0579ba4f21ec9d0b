/*
 * Runs the game headless: with LoadScene as the scene builder and the jump axis held at 1, each
 * argument's player steers for one 0.1 s frame before the fish is logged, then idles 0.2 s, and
 * 0.1 s frames then run until the enemy reaches the origin.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.builder = LoadScene;
new GameObject("Menu").AddComponent<ButtonManager>().OnPlayButton();
var fish = GameObject.Find("Fish");
Input.axes["Jump"] = 1;
foreach (var arg in args)
{
    var player = GameObject.Find(arg)?.GetComponent<PlayerMovements>();
    player?.isLocalPlayer = true;
    GameObject.Frame(0.1f);
    Debug.Log($"fish: {fish.transform.angle}°, velocity {fish.GetComponent<Rigidbody2D>().velocity}");
    player?.isLocalPlayer = false;
    GameObject.Frame(0.2f);
}
while (GameObject.Find("Enemy").transform.position.magnitude > 0)
    GameObject.Frame(0.1f);

public partial class Program
{
    public static void LoadScene(string name)
    {
        new GameObject("Server").AddComponent<ServerInfos>();
        new GameObject("Fish") { tag = "Fish" }.AddComponent<Rigidbody2D>();
        // Ids 3 to 6 give four players named "3" to "6" whose netId matches the name, so the
        // argument "4" selects netId 4.
        for (uint id = 3; id <= 6; id++)
        {
            var player = new GameObject($"{id}") { tag = "Player" }.AddComponent<PlayerMovements>();
            (player.netId.Value, player.isServer) = (id, true);
        }
        new GameObject("Player21").AddComponent<PlayerBehaviourScript>();
        new GameObject("Enemy").AddComponent<EnemyBehavourScript>().transform.position = new Vector3 { y = 5 };
        new GameObject("Camera").AddComponent<CameraGameScript>().player = GameObject.Find("Player21");
    }
}
