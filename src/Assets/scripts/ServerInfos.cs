/*
 * Builds a random order of the four move values, then sends it to the PlayerMovements of every
 * Player-tagged object each frame until four players exist.
 */
using UnityEngine;

public class ServerInfos : MonoBehaviour
{
    /// <summary>
    /// -1 marks empty slots, so the uniqueness check in Start never matches them.
    /// </summary>
    int[] moves = {-1, -1, -1, -1};

    bool done;

    public enum moveList
    {
        None = -1,
        Top,
        Down,
        Left,
        Right,
    }
    void Start()
    {
        var cpt = 0;
        // Redraws until each of 0 to 3 is placed once; cpt counts filled slots.
        do
        {
            bool isNew = true;
            var pop = Random.Range(0, 4);
            foreach (var move in moves)
            {
                if (move == pop)
                {
                    isNew = false;
                }
            }

            if (isNew)
            {
                moves[cpt] = pop;
                cpt++;
            }
        } while (cpt != 4);
    }
    void Update()
    {
        if (done)
        {
            return;
        }

        var players = GameObject.FindGameObjectsWithTag("Player");
        
        foreach (var go in players)
        {
            go.GetComponent<PlayerMovements>().RpcSetMoves(moves);
        }

        if (players.Length == 4)
        {
            done = true;
        }
    }
}
