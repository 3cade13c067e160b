/*
 * Forwards a button number to ekran's chg_sh(int), which moves that screen to the next scene.
 */
using UnityEngine;
using UnityEngine.Networking;
public class player : NetworkBehaviour
{

    public click_event_maneger ekran;

    public void re_screen(int butt)
    {
        ekran.chg_sh(butt);
    }



    private void UNetVersion()
    {
    }
}
