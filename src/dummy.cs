/*
 * Sends a button press from a client to the server as a network command, where it advances the
 * story shown through can2. click1 to click3 pass 1, 2 or 3 to CallCmdrespond. That method runs
 * Cmdrespond directly on a host and otherwise serializes the call. On the server,
 * InvokeCmdCmdrespond, registered in the static constructor, reads the arguments back and calls
 * Cmdrespond.
 */
using UnityEngine;
using UnityEngine.Networking;

public class dummy : NetworkBehaviour
{
    public click_event_maneger can2;

    public override void OnStartClient()
    {
    }

    [Client]
    public void click1()
    {
        if (!NetworkClient.active)
        {
            Debug.LogWarning("[Client] function 'System.Void dummy::click1()' called on server");
            return;
        }

        // The id is this object's netId and is used only in Cmdrespond's log line.
        CallCmdrespond(GetComponent<NetworkIdentity>().netId.ToString(), 1);
    }

    [Client]
    public void click2()
    {
        if (!NetworkClient.active)
        {
            Debug.LogWarning("[Client] function 'System.Void dummy::click2()' called on server");
            return;
        }

        CallCmdrespond(GetComponent<NetworkIdentity>().netId.ToString(), 2);
    }

    [Client]
    public void click3()
    {
        if (!NetworkClient.active)
        {
            Debug.LogWarning("[Client] function 'System.Void dummy::click3()' called on server");
            return;
        }

        CallCmdrespond(GetComponent<NetworkIdentity>().netId.ToString(), 3);
    }

    [Command]
    public void Cmdrespond(string id,int but)
    {
        Debug.Log("player " + id+" sent signal "+ but);
        // Changes the scene of the click_event_maneger referenced by can2 on the side that runs
        // the command.
        can2.chg_sh(but);
    }


    static int kCmdCmdrespond;

    static dummy()
    {
        kCmdCmdrespond = -873188947;
        // Binds the handler to the same key that CallCmdrespond writes, so incoming commands reach
        // InvokeCmdCmdrespond.
        NetworkBehaviour.RegisterCommandDelegate(typeof(dummy), kCmdCmdrespond, InvokeCmdCmdrespond);
        NetworkCRC.RegisterBehaviour("dummy", 0);
    }

    /// <summary>
    /// Reads the string and then the packed integer, in the order CallCmdrespond writes them.
    /// Changing only one side breaks decoding.
    /// </summary>
    protected static void InvokeCmdCmdrespond(NetworkBehaviour obj, NetworkReader reader)
    {
        if (!NetworkServer.active)
        {
            Debug.LogError("Command Cmdrespond called on client.");
            return;
        }
        ((dummy)obj).Cmdrespond(reader.ReadString(),(int)reader.ReadPackedUInt32());
    }
    
    public void CallCmdrespond(string id,int but)
    {
        if (!NetworkClient.active)
        {
            Debug.LogError("Command function Cmdrespond called on server.");
            return;
        }

        // On a host the client is also the server, so the command runs locally without
        // serialization.
        if (isServer)
        {
            Cmdrespond(id,but);
            return;
        }

        NetworkWriter networkWriter = new NetworkWriter();
        networkWriter.Write((short)0);
        networkWriter.Write((short)5);
        networkWriter.WritePackedUInt32((uint)kCmdCmdrespond);
        networkWriter.Write(GetComponent<NetworkIdentity>().netId);
        networkWriter.Write(id);
        networkWriter.WritePackedUInt32((uint)but);
        SendCommandInternal(networkWriter, 0, "Cmdrespond");
    }
    

    private void UNetVersion()
    {
    }
}
