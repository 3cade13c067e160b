// A stand-in for Unity's UNet (UnityEngine.Networking), written from what this project's scripts,
// start and tests call; it is not Unity and holds none of its code. It is a host whose server and
// client live in this one process: a command reaches the server as bytes in memory.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.Networking
{
    public class ClientAttribute : Attribute { }

    public class CommandAttribute : Attribute { }

    public class NetworkIdentity : MonoBehaviour
    {
        public uint netId { get; internal set; }
        // Set by whoever builds the object, as the network layer does in Unity.
        public bool isLocalPlayer, isServer;
    }

    public class NetworkBehaviour : MonoBehaviour
    {
        public delegate void CmdDelegate(NetworkBehaviour obj, NetworkReader reader);

        internal static Dictionary<(Type, int), CmdDelegate> commands = new Dictionary<(Type, int), CmdDelegate>();

        public bool isLocalPlayer
        {
            get { return GetComponent<NetworkIdentity>().isLocalPlayer; }
        }

        public bool isServer
        {
            get { return GetComponent<NetworkIdentity>().isServer; }
        }

        public virtual void OnStartClient() { }

        protected static void RegisterCommandDelegate(Type invokeClass, int cmdHash, CmdDelegate func)
        {
            commands[(invokeClass, cmdHash)] = func;
        }

        // Fills in the length that the writer's first short reserves, then hands the message to the server.
        protected void SendCommandInternal(NetworkWriter writer, int channelId, string cmdName)
        {
            writer.Seek(0, SeekOrigin.Begin);
            writer.Write((short)(writer.BaseStream.Length - 4));
            NetworkServer.receive(new NetworkReader(writer.ToArray()));
        }
    }

    public static class NetworkServer
    {
        public static bool active;
        static uint lastId;
        static Dictionary<uint, GameObject> spawned = new Dictionary<uint, GameObject>();

        public static void Spawn(GameObject obj)
        {
            NetworkIdentity identity = obj.GetComponent<NetworkIdentity>();
            identity.netId = ++lastId;
            spawned[identity.netId] = obj;
            foreach (NetworkBehaviour behaviour in obj.GetComponents<NetworkBehaviour>())
            {
                behaviour.OnStartClient();
            }
        }

        // A command message: length, message type 5, command hash, netId, then the command's arguments.
        internal static void receive(NetworkReader reader)
        {
            reader.ReadInt16();
            reader.ReadInt16();
            int cmdHash = (int)reader.ReadPackedUInt32();
            GameObject obj = spawned[reader.ReadUInt32()];
            foreach (NetworkBehaviour behaviour in obj.GetComponents<NetworkBehaviour>())
            {
                if (NetworkBehaviour.commands.TryGetValue((behaviour.GetType(), cmdHash), out NetworkBehaviour.CmdDelegate cmd))
                {
                    cmd(behaviour, reader);
                }
            }
        }
    }

    public static class NetworkClient
    {
        public static bool active;
    }

    public static class NetworkCRC
    {
        public static void RegisterBehaviour(string name, int channel) { }
    }

    public class NetworkWriter : BinaryWriter
    {
        public NetworkWriter() : base(new MemoryStream()) { }

        public void WritePackedUInt32(uint value)
        {
            Write7BitEncodedInt((int)value);
        }

        public byte[] ToArray()
        {
            return ((MemoryStream)BaseStream).ToArray();
        }
    }

    public class NetworkReader : BinaryReader
    {
        public NetworkReader(byte[] buffer) : base(new MemoryStream(buffer)) { }

        public uint ReadPackedUInt32()
        {
            return (uint)Read7BitEncodedInt();
        }
    }
}
