/*
 * Runs Photon matchmaking from UI buttons. Each mode method (quickRace, tournementlevel1 to 3, vs)
 * disconnects, sets gameType and related fields, and reconnects. OnConnectedToMaster then joins
 * the lobby, and OnJoinedLobby starts qtJoin for every gameType except "vs". qtJoin and vsJoin try
 * JoinRandomRoom with a property filter, or CreateRoom once creat is true.
 * OnPhotonRandomJoinFailed is the retry path. For "vs", OnReceivedRoomListUpdate lists matching
 * rooms in roomList; Joinle, odaadi and sifre copy the chosen name and password into roomName2 and
 * password2 for vsJoin. OnJoinedRoom loads scene 1 and spends one OyunHakki.
 */
using System.Collections;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;
using UnityEngine.UI;

public class networkManager : Photon.MonoBehaviour
{
    public Transform LoadPanel;
    public Transform LoadPaneltext;
    public TextMesh connectionText;

    /// <summary>
    /// qtJoin stores this as the Level property and also filters random joins by it, so players
    /// only meet rooms created with the same value. The tournament methods set it to 1, 2 or 3.
    /// </summary>
    public int playerLevel;

    public Text roomName;
    /// <summary>
    /// vsJoin uses this both as the name passed to CreateRoom and as the odaadi property value.
    /// </summary>
    public string roomName2;

    public Text password;
    public Text password1;
    /// <summary>
    /// vsJoin stores this as the Password property. Because the same table is the random-join
    /// filter, a join only succeeds when it equals the room's value.
    /// </summary>
    public string password2;

    public Transform roomList;

    public int sceneName;

    public string gameType;
    /// <summary>
    /// qtJoin does nothing while this is false. The mode methods set it and geriMainMenu clears it.
    /// </summary>
    public bool joinlobby;
    /// <summary>
    /// Makes qtJoin and vsJoin call JoinRandomRoom when false and CreateRoom when true.
    /// </summary>
    public bool creat;
    // Set when a connection is refused because the old one is still closing.
    bool reconnect;
    bool quickkRace;
    public Transform Faild;
    public Transform VsPanel;
    /// <summary>
    /// Counts the roomList entries filled so far in OnReceivedRoomListUpdate, and is also the index
    /// of the next entry to fill.
    /// </summary>
    int say;
    public Transform MultiKismi;
    public Transform PasswaordPanel;

    /// <summary>
    /// The keys of the room properties.
    /// </summary>
    public class RoomProperty
    {
        public const string MapIndex = "MI";
        public const string Mode = "MO";
        public const string Level = "LV";
        public const string Password = "PA";
        public const string odaadi = "VS";
    }

    void Start()
    {
        PhotonNetwork.JoinLobby();
        // Resets the stored tournament level on every load. Only a paid tournementlevel call sets
        // it to 1, 2 or 3.
        PlayerPrefs.SetInt("tournemen", 0);
        PhotonNetwork.playerName = PlayerPrefs.GetString("playerName");
    }

    public void quickRace()
    {
        // Only proceeds while the stored OyunHakki count is above zero. OnJoinedRoom lowers it by
        // one.
        if (PlayerPrefs.GetInt("OyunHakki") > 0)
        {
            // Dropping the lobby connection made in Start lets the new connection run
            // OnConnectedToMaster, then JoinLobby, then OnJoinedLobby, with gameType already set;
            // while the old connection is still closing, OnDisconnectedFromPhoton connects.
            PhotonNetwork.Disconnect();
            gameType = "quickRace";
            joinlobby = true;
            PhotonNetwork.automaticallySyncScene = true;
            reconnect = !PhotonNetwork.ConnectUsingSettings("1.0");
            // Started by name so OnJoinedRoom can stop it with StopCoroutine(string). A coroutine
            // started with a string can only be stopped that way.
            StartCoroutine("UpdateConnectionString");
        }
    }

    void OnConnectedToMaster()
    {
        // Runs after each successful connect. Entering the lobby triggers OnJoinedLobby and room
        // list updates.
        PhotonNetwork.JoinLobby();
    }

    void OnDisconnectedFromPhoton()
    {
        if (reconnect)
        {
            // Cleared before retrying, so a later deliberate disconnect, as in vsKapat or
            // geriMainMenu, does not trigger another connect.
            reconnect = false;
            PhotonNetwork.ConnectUsingSettings("1.0");
        }
    }

    IEnumerator UpdateConnectionString()
    {
        while (true)
        {
            // An exception, such as one from an unassigned connectionText, is swallowed so the
            // loop keeps updating each frame.
            try
            {
                connectionText.text = PhotonNetwork.connectionStateDetailed.ToString();
            }
            catch
            {

            }
            yield return null;
        }
    }

    void OnJoinedLobby()
    {
        // No automatic join for "vs": the player picks a room from roomList and vsJoinOrCreate
        // starts the join.
        if (gameType == "vs")
        {
        }
        else
        {
            // Every lobby entry starts with a random join rather than creating a room.
            creat = false;
            qtJoin();
        }
    }

    public void qtJoin()
    {
        if (joinlobby)
        {
            RoomOptions Ro = new RoomOptions();
            // Five players matches the expectedMaxPlayers passed to JoinRandomRoom and the
            // five-instance check in photonesle.Update.
            Ro.maxPlayers = 5;
            Ro.isVisible = true;
            Ro.customRoomProperties = new ExitGames.Client.Photon.Hashtable();
            Ro.customRoomProperties.Add(RoomProperty.Mode, gameType);
            Ro.customRoomProperties.Add(RoomProperty.Level, playerLevel);
            // Only properties listed here are visible in the lobby, which JoinRandomRoom filtering
            // needs. With Mode and Level both listed, quick races and each tournament level match
            // separately.
            Ro.customRoomPropertiesForLobby = new string[] { RoomProperty.Mode, RoomProperty.Level };
            if (!creat)
            {
                PhotonNetwork.JoinRandomRoom(Ro.customRoomProperties, 5);
            }
            else if(creat)
            {
                // A null name lets the server generate a unique room name.
                PhotonNetwork.CreateRoom(null, Ro, TypedLobby.Default);
            }
            
        }
    }

    public void vsJoin()
    {
            RoomOptions Ro = new RoomOptions();
            Ro.maxPlayers = 5;
            Ro.isVisible = true;
            Ro.customRoomProperties = new ExitGames.Client.Photon.Hashtable();
            Ro.customRoomProperties.Add(RoomProperty.Mode, gameType);
            Ro.customRoomProperties.Add(RoomProperty.Password, password2);
            Ro.customRoomProperties.Add(RoomProperty.odaadi, roomName2);
            Ro.customRoomPropertiesForLobby = new string[] {RoomProperty.Password, RoomProperty.Mode , RoomProperty.odaadi};
        if (!creat)
         {
            // The filter includes odaadi and Password, so this works as joining a named room by
            // password. A wrong password matches no room and ends in OnPhotonRandomJoinFailed.
            PhotonNetwork.JoinRandomRoom(Ro.customRoomProperties, 5);
        }
        else if (creat)
        {
            // The room gets roomName2 as its real name and its odaadi value, so names shown in
            // roomList line up with the filter.
            PhotonNetwork.CreateRoom(roomName2, Ro, TypedLobby.Default);
        }

    }

    public void OnPhotonRandomJoinFailed()
    {
        if (gameType == "vs")
        {
            vsJoin();
            creat = true;
        }
        else
        {
            qtJoin();
            creat = true;
        }
    }

    public void OnJoinedRoom()
    {
        // Stops the state display by the name it was started with.
        StopCoroutine("UpdateConnectionString");
        PhotonNetwork.automaticallySyncScene = true;
        // Every joining client calls this. With automaticallySyncScene set, the master's loaded
        // level is also the one synced to clients.
        PhotonNetwork.LoadLevel(1);
        // quickRace checks this count, but the tournament and vs paths do not.
        PlayerPrefs.SetInt("OyunHakki", PlayerPrefs.GetInt("OyunHakki") - 1);
        LoadPanel.gameObject.SetActive(true);
        LoadPaneltext.gameObject.SetActive(false);
        PlayerPrefs.SetInt("Multi", 1);
    }

    public void tournement()
    {
        gameType = "tournement";
    }

    public void tournementlevel1()
    {
        // The fee is only taken when the balance covers it. Example: 7000 leaves 2000 and starts
        // the reconnect, while 4000 only shows Faild.
        if (PlayerPrefs.GetInt("Money") >= 5000)
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 5000);
            PlayerPrefs.SetInt("tournemen", 1);
            PhotonNetwork.Disconnect();
            gameType = "tournement";
            // Stored as RoomProperty.Level in the room properties.
            playerLevel = 1;
            joinlobby = true;
            PhotonNetwork.automaticallySyncScene = true;
            reconnect = !PhotonNetwork.ConnectUsingSettings("1.0");
            StartCoroutine("UpdateConnectionString");
        }
        else
        {
            Faild.gameObject.SetActive(true);
        }
    }

    public void tournementlevel2()
    {
        // Follows tournementlevel1 with a 30000 fee and level 2.
        if (PlayerPrefs.GetInt("Money") >= 30000)
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 30000);
            PlayerPrefs.SetInt("tournemen", 2);
            PhotonNetwork.Disconnect();
            gameType = "tournement";
            playerLevel = 2;
            joinlobby = true;
            PhotonNetwork.automaticallySyncScene = true;
            reconnect = !PhotonNetwork.ConnectUsingSettings("1.0");
            StartCoroutine("UpdateConnectionString");
        }
        else
        {
            Faild.gameObject.SetActive(true);
        }
    }

    public void tournementlevel3()
    {
        // Follows tournementlevel1 with a 70000 fee and level 3.
        if (PlayerPrefs.GetInt("Money") >= 70000)
        {
            PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - 70000);
            PhotonNetwork.Disconnect();
            PlayerPrefs.SetInt("tournemen", 3);
            gameType = "tournement";
            playerLevel = 3;
            joinlobby = true;
            PhotonNetwork.automaticallySyncScene = true;
            reconnect = !PhotonNetwork.ConnectUsingSettings("1.0");
            StartCoroutine("UpdateConnectionString");
        }
        else
        {
            Faild.gameObject.SetActive(true);
        }
    }

    public void vs()
    {
        PasswaordPanel.gameObject.SetActive(false);
        VsPanel.gameObject.SetActive(true);
        // Reconnecting with gameType "vs" only re-enters the lobby, because OnJoinedLobby does
        // nothing for that type. The room list then fills roomList.
        PhotonNetwork.Disconnect();
        gameType = "vs";
        PhotonNetwork.automaticallySyncScene = true;
        reconnect = !PhotonNetwork.ConnectUsingSettings("1.0");
        StartCoroutine("UpdateConnectionString");
    }

    public void vsKapat()
    {
        PhotonNetwork.Disconnect();
        VsPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// The outcome arrives later through OnJoinedRoom or OnPhotonRandomJoinFailed.
    /// </summary>
    public void vsJoinOrCreate()
    {
        vsJoin();
        creat = false;
        say = 0;
    }

    void OnReceivedRoomListUpdate()
    {
        // Every entry is cleared and hidden before refilling, so rooms that have disappeared leave
        // no stale rows.
        for (int i = 0; i < roomList.transform.childCount; i++)
        {
            // Each entry's name Text sits at child 1 of its child 0. Joinle reads the same path.
            roomList.transform.GetChild(i).GetChild(0).GetChild(1).GetComponent<Text>().text = string.Empty;
            roomList.transform.GetChild(i).gameObject.SetActive(false);
            say = 0;
        }

        foreach (RoomInfo game in PhotonNetwork.GetRoomList())
        {
            // Lists any room with a property value of "vs", limited to the number of roomList
            // children. Example: with 4 children and 6 such rooms, only the first 4 returned are
            // shown.
            if (game.customProperties.ContainsValue("vs") && say < roomList.transform.childCount)
            {
                roomList.transform.GetChild(say).gameObject.SetActive(true);
                roomList.transform.GetChild(say).GetChild(0).GetChild(1).GetComponent<Text>().text = game.name;
                say++;
            }
        }
    }

    public void geriMainMenu()
    {
        // Any later qtJoin call does nothing until a mode method sets joinlobby again.
        joinlobby = false;
        PhotonNetwork.Disconnect();
    }

    public void odaadi()
    {
        roomName2 = roomName.text;
    }

    public void sifre()
    {
        password2 = password.text;
    }

    public void sifre1()
    {
        // Both password fields write the same password2, whichever panel is in use.
        password2 = password1.text;
    }

    public void PanelAc()
    {
        MultiKismi.gameObject.SetActive(true);
    }

    /// <summary>
    /// a is the roomList entry index. The entry's listed name becomes roomName2, and the password
    /// panel opens so sifre or sifre1 can fill password2.
    /// </summary>
    public void Joinle(int a)
    {
        roomName.text = roomList.transform.GetChild(a).GetChild(0).GetChild(1).GetComponent<Text>().text;
        roomName2 = roomList.transform.GetChild(a).GetChild(0).GetChild(1).GetComponent<Text>().text;
        PasswaordPanel.gameObject.SetActive(true);
    }

    public void ClosePassword()
    {
        PasswaordPanel.gameObject.SetActive(false);
    }
}
