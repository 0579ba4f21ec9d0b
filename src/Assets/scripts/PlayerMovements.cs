/*
 * On the local client, pressing Jump sends one move to the server, which pushes or turns the
 * object tagged Fish. The move is the position of this player's netId minus 3 in the moves list
 * that RpcSetMoves fills from the server.
 */
using UnityEngine;
using UnityEngine.Networking;

public class PlayerMovements : NetworkBehaviour
{
    #region déclarations and init

    
    public SyncListInt moves = new SyncListInt();

    private GameObject fish;

    bool hasMoved = false;
    

    void Start()
    { if(!isLocalPlayer)
            return;

        fish = GameObject.FindGameObjectWithTag("Fish");
    }
    #endregion

    #region deplacement
    void Update()
    {
        if(!isLocalPlayer)
            return;

        if (!hasMoved)
        {
            if (Input.GetAxis("Jump") != 0)
            {
                hasMoved = true;
                Debug.Log((ServerInfos.moveList) moves.IndexOf((int) netId.Value - 3));
                // If the value is absent, IndexOf returns -1, which is None and moves nothing.
                CmdMove((ServerInfos.moveList) moves.IndexOf((int) netId.Value - 3));
                // Clearing hasMoved after 0.2 seconds caps sending at about five moves per second
                // while Jump is held.
                Invoke("ResetMove", 0.2f);
            }
        }

    }
    
    private void ResetMove()
    {
        hasMoved = false;
    }
    
    [ClientRpc]
    public void RpcSetMoves(int[] moves)
    {
        this.moves.Clear();
        foreach (var move in moves)
        { 
            this.moves.Add(move);
        }
    }

    #endregion
    #region Commands
    [Command]
    void CmdMove(ServerInfos.moveList move)
    {

        // Start sets fish only on the local player, so the server looks it up here.
        if (isServer)
        {
            if (!fish)
            {
                fish = GameObject.FindGameObjectWithTag("Fish");
                
            }
        }
        
        if (move == ServerInfos.moveList.Top)
        {
            // Zeroing velocity first makes each push the same, along the fish's right axis.
            fish.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
            fish.GetComponent<Rigidbody2D>().AddForce(fish.transform.right.normalized 
                                                      * 5f);
        }
        if (move == ServerInfos.moveList.Down)
        {
            fish.GetComponent<Rigidbody2D>().velocity = Vector3.zero;
            fish.GetComponent<Rigidbody2D>().AddForce(-fish.transform.right.normalized
                                                      * 5f);
        }
        if (move == ServerInfos.moveList.Right)
        {

            // Turns 10 degrees about z; Left turns the other way.
            fish.transform.Rotate(Vector3.forward * 10);
        }
        if (move == ServerInfos.moveList.Left)
        {

            fish.transform.Rotate(-Vector3.forward * 10);
        }
        
    }
    #endregion
}
