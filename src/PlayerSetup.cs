/*
 * Registers each networked player with game_maneger when its client starts, and in Start disables
 * the listed behaviours on every copy that is not the local player.
 */
using UnityEngine;
using UnityEngine.Networking;

public class PlayerSetup : NetworkBehaviour
{

    [SerializeField]
    Behaviour[] componenToDisable;


    public override void OnStartClient()
    {
        base.OnStartClient();

        // The registry key becomes "Player" plus this netId, and each client registers every
        // player object it spawns.
        string _netid = GetComponent<NetworkIdentity>().netId.ToString();
        player _plyer = GetComponent<player>();
        game_maneger.reg_player(_netid, _plyer);
    }

    // Use this for initialization
    void Start() {

        if (!isLocalPlayer)
        {
            for (int i = 0; i < componenToDisable.Length; i++)
            {
                componenToDisable[i].enabled = false;

            }
        }

    }

    void Update() {

    }

    private void UNetVersion()
    {
    }
}
