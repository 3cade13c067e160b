/*
 * Keeps a static registry of player components, keyed by "Player" plus the net id.
 */
using System.Collections.Generic;
using UnityEngine;

public class game_maneger : MonoBehaviour
{
    private static Dictionary<string, player> players = new Dictionary<string, player>();
    public static void reg_player(string net_id, player _plyer)
    {
        string id = "Player" + net_id;
        // Add throws if the same net id is registered twice. The object is also renamed to its
        // key.
        players.Add(id, _plyer);
        _plyer.transform.name = id;
    }


    public static player syn_player(string id)
    {
        // Expects the full "Player"-prefixed key; an unknown key throws.
        return players[id];
    }

}
