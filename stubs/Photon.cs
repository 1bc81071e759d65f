// Stand-in for the Photon PUN client and an in-process loopback of Photon's cloud (no server is
// rebuilt): rooms live in this process, callbacks go by name to every active script and are
// queued to the next frame. Host entries add rooms and players that other clients made.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ExitGames.Client.Photon;
using UnityEngine;

namespace ExitGames.Client.Photon
{
    public class Hashtable : Dictionary<object, object> { }
}

namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView => GetComponent<PhotonView>();
    }
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public enum PhotonTargets { All, Others }

public enum ClientState { PeerCreated, ConnectingToMasterserver, ConnectedToMaster, JoinedLobby, Joined, Disconnecting, Disconnected }

public class TypedLobby
{
    public static readonly TypedLobby Default = new TypedLobby();
}

public class RoomOptions
{
    public byte maxPlayers;
    public bool isVisible = true;
    public Hashtable customRoomProperties;
    public string[] customRoomPropertiesForLobby;
}

public class RoomInfo
{
    public string name { get; internal set; }
    public Hashtable customProperties { get; internal set; } = new Hashtable();
    public int playerCount { get; internal set; }
    public byte maxPlayers { get; internal set; }
    internal bool isOpen = true, isVisible = true;
}

public class Room : RoomInfo
{
    public bool visible { get => isVisible; set => isVisible = value; }
    public bool open { get => isOpen; set => isOpen = value; }
}

public class PhotonStream
{
    public bool isWriting;
}

public struct PhotonMessageInfo { }

public class PhotonView : UnityEngine.MonoBehaviour
{
    public int viewID;
    public int ownerId;
    public bool isMine => ownerId == PhotonNetwork.LocalPlayerId;

    /// <summary>Others: the [PunRPC] method of the views with this view id that this client does not own.</summary>
    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        // The matching views' methods are invoked at once in this process, whereas PUN sends calls
        // meant for other clients over the network to their machines.
        foreach (var view in Host.Components<PhotonView>().Where(v => v.viewID == viewID).ToList())
        {
            if (target == PhotonTargets.Others && view.isMine) continue;
            foreach (var mb in view.gameObject.Components.OfType<UnityEngine.MonoBehaviour>())
                if (Host.FindMethod(mb.GetType(), methodName, parameters.Length)?.GetCustomAttribute<PunRPC>() != null)
                    Host.Invoke(mb, methodName, parameters);
        }
    }
}

public static class PhotonNetwork
{
    internal const int LocalPlayerId = 1;
    static readonly List<Room> rooms = new List<Room>();
    static List<Action> queued = new List<Action>();
    static int nextViewId = 1, nextPlayerId = 2;

    public static string playerName = "";
    public static bool automaticallySyncScene;
    public static ClientState connectionStateDetailed { get; private set; } = ClientState.PeerCreated;
    public static bool isMasterClient { get; private set; }
    public static Room room { get; private set; }

    static PhotonNetwork()
    {
        Host.BeforeUpdate += () =>
        {
            var now = queued; queued = new List<Action>();
            foreach (var a in now) a();
        };
    }

    static void Later(Action a) => queued.Add(a);
    static bool Connected => connectionStateDetailed == ClientState.ConnectedToMaster || connectionStateDetailed == ClientState.JoinedLobby;
    static bool Closed => connectionStateDetailed == ClientState.PeerCreated || connectionStateDetailed == ClientState.Disconnected;

    /// <summary>Refused (false) unless disconnected: a connection still closing must first give OnDisconnectedFromPhoton.</summary>
    public static bool ConnectUsingSettings(string gameVersion)
    {
        if (!Closed)
        {
            UnityEngine.Debug.Log("ConnectUsingSettings() failed: can only connect while disconnected, state " + connectionStateDetailed);
            return false;
        }
        // The gameVersion argument is ignored in this stub, while PUN uses it to keep clients of
        // different game versions apart.
        connectionStateDetailed = ClientState.ConnectingToMasterserver;
        Later(() => { connectionStateDetailed = ClientState.ConnectedToMaster; Host.Broadcast("OnConnectedToMaster"); });
        return true;
    }

    public static bool JoinLobby()
    {
        if (connectionStateDetailed != ClientState.ConnectedToMaster) return false;
        Later(() =>
        {
            connectionStateDetailed = ClientState.JoinedLobby;
            Host.Broadcast("OnJoinedLobby");
            Host.Broadcast("OnReceivedRoomListUpdate");
        });
        return true;
    }

    public static bool JoinRandomRoom(Hashtable expectedCustomRoomProperties, byte expectedMaxPlayers)
    {
        if (!Connected) return false;
        Room match = rooms.FirstOrDefault(r => r.isVisible && r.isOpen && r.playerCount < r.maxPlayers
            && (expectedMaxPlayers == 0 || r.maxPlayers == expectedMaxPlayers)
            && (expectedCustomRoomProperties ?? new Hashtable()).All(p => r.customProperties.TryGetValue(p.Key, out var v) && Equals(v, p.Value)));
        if (match == null) { Later(() => Host.Broadcast("OnPhotonRandomJoinFailed")); return true; }
        match.playerCount++;
        Later(() => Enter(match, false));
        return true;
    }

    /// <summary>The cloud refuses a name that a room already has: nothing is made, OnPhotonCreateRoomFailed follows.</summary>
    public static bool CreateRoom(string roomName, RoomOptions options, TypedLobby typedLobby)
    {
        if (!Connected) return false;
        if (rooms.Any(r => r.name == roomName))
        {
            Later(() => { UnityEngine.Debug.Log("CreateRoom failed: a room named " + roomName + " already exists"); Host.Broadcast("OnPhotonCreateRoomFailed"); });
            return true;
        }
        // In this stub typedLobby is ignored and options must not be null, while PUN accepts null
        // options and lists the room in the lobby it is given.
        var r = new Room
        {
            name = string.IsNullOrEmpty(roomName) ? Guid.NewGuid().ToString() : roomName,
            maxPlayers = options.maxPlayers,
            isVisible = options.isVisible,
            customProperties = options.customRoomProperties ?? new Hashtable(),
            playerCount = 1
        };
        rooms.Add(r);
        Later(() => { Host.Broadcast("OnCreatedRoom"); Enter(r, true); });
        return true;
    }

    static void Enter(Room r, bool master)
    {
        room = r;
        isMasterClient = master;
        connectionStateDetailed = ClientState.Joined;
        Host.Broadcast("OnJoinedRoom");
    }

    /// <summary>Closes the connection: Disconnecting now, Disconnected with OnDisconnectedFromPhoton on the next frame.</summary>
    public static void Disconnect()
    {
        if (Closed) return;
        queued.Clear();
        if (room != null)
        {
            room.playerCount--;
            if (room.playerCount <= 0) rooms.Remove(room);
        }
        room = null;
        isMasterClient = false;
        connectionStateDetailed = ClientState.Disconnecting;
        Later(() => { connectionStateDetailed = ClientState.Disconnected; Host.Broadcast("OnDisconnectedFromPhoton"); });
    }

    public static RoomInfo[] GetRoomList() => rooms.Where(r => r.isVisible).Cast<RoomInfo>().ToArray();

    /// <summary>
    /// Only the local scene is loaded here, whereas PUN, on the master client with
    /// automaticallySyncScene set, also makes the other clients in the room load it.
    /// </summary>
    public static void LoadLevel(int levelNumber) => UnityEngine.SceneManagement.SceneManager.LoadScene(levelNumber);

    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
    {
        if (room == null) { Host.Errors.Add("PhotonNetwork.Instantiate outside a room: " + prefabName); return null; }
        // The group argument is ignored and the object is made only in this process, whereas PUN
        // also creates it on the other clients in the room.
        return Spawn(prefabName, position, rotation, LocalPlayerId);
    }

    static GameObject Spawn(string prefabName, Vector3 position, Quaternion rotation, int owner)
    {
        var prefab = Resources.Load<GameObject>(prefabName);
        if (prefab == null) { Host.Errors.Add("No prefab named " + prefabName); return null; }
        var go = UnityEngine.Object.Instantiate(prefab, position, rotation);
        var view = go.GetComponent<PhotonView>() ?? go.AddComponent<PhotonView>();
        view.viewID = nextViewId++;
        view.ownerId = owner;
        return go;
    }

    // ---- host entries: other clients ------------------------------------------------

    /// <summary>A room that another client created, seen by this client's room list and joins.</summary>
    public static Room AddRoom(string name, Hashtable properties, int players = 1, byte maxPlayers = 5)
    {
        var r = new Room { name = name, customProperties = properties, playerCount = players, maxPlayers = maxPlayers };
        rooms.Add(r);
        if (connectionStateDetailed == ClientState.JoinedLobby) Later(() => Host.Broadcast("OnReceivedRoomListUpdate"));
        return r;
    }

    /// <summary>Another player joins this client's room and spawns its own player object.</summary>
    public static GameObject AddPlayer(string prefabName = "phot")
    {
        if (room == null) return null;
        room.playerCount++;
        return Spawn(prefabName, Vector3.zero, Quaternion.identity, nextPlayerId++);
    }

    /// <summary>Forgets every room and the connection, as a new run.</summary>
    public static void Reset()
    {
        rooms.Clear(); queued.Clear(); room = null; isMasterClient = false; playerName = "";
        automaticallySyncScene = false; connectionStateDetailed = ClientState.PeerCreated;
    }
}

/// <summary>Logs the connection state and the network callbacks it sees.</summary>
public class SupportLogging : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Ignored in this stub, while PUN's SupportLogging uses it to log traffic statistics at
    /// intervals.
    /// </summary>
    public bool LogTrafficStats;
    void Start() => UnityEngine.Debug.Log("SupportLogger: connection state " + PhotonNetwork.connectionStateDetailed);
    void OnConnectedToMaster() => UnityEngine.Debug.Log("SupportLogger: OnConnectedToMaster");
    void OnJoinedRoom() => UnityEngine.Debug.Log("SupportLogger: OnJoinedRoom " + PhotonNetwork.room?.name);
    void OnPhotonRandomJoinFailed() => UnityEngine.Debug.Log("SupportLogger: OnPhotonRandomJoinFailed");
}
