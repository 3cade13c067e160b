using UnityEngine;
using UnityEngine.Networking;
public class player : NetworkBehaviour
{

    public click_event_maneger ekran;

    /// <summary>
    /// The argument is passed to chg_sh as a button number 1..3, not as a scene index.
    /// </summary>
    public void re_screen(int cur)
    {
        ekran.chg_sh(cur);
    }



    private void UNetVersion()
    {
    }
}
