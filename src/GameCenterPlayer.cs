/*
 * Builds a player from a Hashtable's "playerId" and "alias" entries and marks it a friend when the
 * id starts with "G:".
 */
using UnityEngine;
using System.Collections;

public class GameCenterPlayer {
    public string playerId;
    public string alias;
    public bool isFriend;

    public GameCenterPlayer(Hashtable ht) {
        playerId = ht["playerId"] as string;
        alias = ht["alias"] as string;
        // A null or one-character playerId makes this Substring call throw.
        isFriend = playerId.Substring(0, 2) == "G:";
    }
}
