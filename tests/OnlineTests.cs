/*
 * Drives the game's online play from the menu through to the networked race: quick races, paid
 * tournament tiers, password-protected friends' rooms, and the race scene after a room is joined.
 * Each test starts from the returning player's stored prefs, appending a few keys that override or
 * add to them. It then advances frames and runs menu calls with Do, and checks PhotonNetwork's
 * state, PlayerPrefs values and which objects are active. Rooms and other players are added with
 * the net commands, and UntilScene waits for the race scene to load.
 */
using System;
using System.Linq;
using ExitGames.Client.Photon;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OnlineTests : RacePlay
{
    /// <summary>
    /// Looked up by name on every access, so after each Start it returns the manager of the scene
    /// that is loaded now.
    /// </summary>
    static networkManager Net => Get<networkManager>("networkManager");

    /// <summary>
    /// Waits at most 20 frames for the given build index and then asserts it, so a load that never
    /// happens fails here instead of in a later assertion.
    /// </summary>
    static void UntilScene(int index)
    {
        FramesUntil(() => Application.loadedLevel == index, 20);
        Assert.Equal(index, Application.loadedLevel);
    }

    [Fact]
    public void AQuickRaceTriesTwiceThenCreatesARoomAndLoadsTheRace()
    {
        // The appended playerName is stored with the returning prefs, and the first frame copies
        // it into PhotonNetwork.playerName.
        Start(Returning.Append(("playerName", "Ayla")).ToArray());
        Do("frames 1");
        // Captured before matching starts, so its active state can be checked once the room
        // exists.
        var loadPanel = Net.LoadPanel;
        Assert.Equal("Ayla", PhotonNetwork.playerName);
        Do("click quichMatch", "frames 1");
        Assert.Equal("ConnectedToMaster", TextOf("ConnectionText"));
        Do("frames 1");
        Assert.Equal("JoinedLobby", TextOf("ConnectionText"));
        // creat is still false on the lobby frame and turns true one frame later while there is
        // still no room; two more frames produce a room this client owns.
        Assert.False(Net.creat);
        Do("frames 1");
        Assert.True(Net.creat);
        Assert.Null(PhotonNetwork.room);
        Do("frames 2");
        Assert.True(PhotonNetwork.isMasterClient);
        Assert.Equal("quickRace", PhotonNetwork.room.customProperties["MO"]);
        // Starting the quick race costs one play, so the stored 10 drops to 9, and Multi is set to
        // 1.
        Assert.Equal(9, Int("OyunHakki"));
        Assert.Equal(1, Int("Multi"));
        Assert.True(loadPanel.gameObject.activeSelf);
        UntilScene(1);
    }

    [Fact]
    public void AQuickRaceJoinsAMatchingRoomOfAnotherPlayer()
    {
        Start(Returning);
        // Two rooms are listed before the click, and only the one whose MO is quickRace is joined.
        Do("frames 1", "net room Other MO=tournement LV=0", "net room Race MO=quickRace LV=0", "click quichMatch", "frames 3");
        Assert.Equal("Race", PhotonNetwork.room.name);
        Assert.False(PhotonNetwork.isMasterClient);
        // The count of two is the room's owner plus this client, which is why this client isn't
        // master.
        Assert.Equal(2, PhotonNetwork.room.playerCount);
        UntilScene(1);
    }

    [Fact]
    public void WithNoPlaysLeftAQuickRaceDoesNothing()
    {
        Start(Returning.Append(("OyunHakki", 0)).ToArray());
        // With OyunHakki at 0 the click never connects: ten frames later the client is still in
        // PeerCreated and scene 0 is still loaded.
        Do("frames 1", "click quichMatch", "frames 10");
        Assert.Equal(ClientState.PeerCreated, PhotonNetwork.connectionStateDetailed);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void EachTournamentTierTakesItsFeeAndMeetsOnlyItsTier()
    {
        // The fees can be read from the balances: 40000 − 30000 = 10000 for tier 2, 75000 − 70000
        // = 5000 for tier 3, 6000 − 5000 = 1000 for tier 1.
        Start(Returning.Append(("Money", 40000)).ToArray());
        // Of two listed tournement rooms, tier 2 joins the one with LV=2, and tournemen stores 2.
        Do("frames 1", "net room Tier1 MO=tournement LV=1", "net room Tier2 MO=tournement LV=2", "click Tournemant", "call networkManager tournementlevel2", "frames 3");
        Assert.Equal(10000, Int("Money"));
        Assert.Equal(2, Int("tournemen"));
        Assert.Equal("Tier2", PhotonNetwork.room.name);
        // Start reloads the prefs and the scene, so each tier begins from its own balance; no room
        // is listed here, so the room in use carries the tier as LV.
        Start(Returning.Append(("Money", 75000)).ToArray());
        Do("frames 1", "call networkManager tournementlevel3", "frames 5");
        Assert.Equal(5000, Int("Money"));
        Assert.Equal(3, PhotonNetwork.room.customProperties["LV"]);
        Start(Returning.Append(("Money", 6000)).ToArray());
        Do("frames 1", "call networkManager tournementlevel1", "frames 5");
        Assert.Equal(1000, Int("Money"));
        Assert.Equal(1, PhotonNetwork.room.customProperties["LV"]);
    }

    [Fact]
    public void ATierWithoutTheFeeShowsFaildAndTakesNothing()
    {
        // 29999 is one short of the tier 2 fee of 30000, so Faild shows, the money and tournemen
        // stay as they were and no room is joined.
        Start(Returning.Append(("Money", 29999)).ToArray());
        Do("frames 1", "call networkManager tournementlevel2", "frames 5");
        Assert.True(Obj("Faild").activeSelf);
        Assert.Equal(29999, Int("Money"));
        Assert.Equal(0, Int("tournemen"));
        Assert.Null(PhotonNetwork.room);
    }

    [Fact]
    public void AFriendsRoomIsListedPickedAndJoinedWithItsPassword()
    {
        Start(Returning);
        Do("frames 1", "call networkManager vs", "frames 3");
        Assert.True(Obj("VsPanel").activeSelf);
        // Only the room whose MO is vs fills a slot; the quickRace room Fast leaves slot 1 hidden.
        Do("net room Ali MO=vs PA=gizli VS=Ali", "net room Fast MO=quickRace LV=0", "frames 1");
        Assert.True(Obj("RoomSlot0").activeSelf);
        Assert.Equal("Ali", TextOf("RoomSlotName0"));
        Assert.False(Obj("RoomSlot1").activeSelf);
        Assert.Null(PhotonNetwork.room);
        // Picking slot 0 doesn't join yet: it stores the room's name in roomName2 and opens the
        // password panel.
        Do("call networkManager Joinle 0");
        Assert.Equal("Ali", Net.roomName2);
        Assert.True(Obj("PasswaordPanel").activeSelf);
        // Typing the room's PA value and then calling sifre1 and vsJoinOrCreate joins Ali within
        // one frame.
        Get<Text>("Password1").text = "gizli";
        Do("call networkManager sifre1", "call networkManager vsJoinOrCreate", "frames 1");
        Assert.Equal("Ali", PhotonNetwork.room.name);
        UntilScene(1);
    }

    /// <summary>
    /// Leaves the client in the lobby after a failed join: room Ali has password gizli, while the
    /// typed name Ali is sent through odaadi, sifre and vsJoinOrCreate with password 9999.
    /// </summary>
    void WrongPassword()
    {
        Start(Returning);
        Do("frames 1", "call networkManager vs", "frames 3", "net room Ali MO=vs PA=gizli VS=Ali");
        Do("set RoomName Text.text Ali", "set Password Text.text 9999");
        Do("call networkManager odaadi", "call networkManager sifre", "call networkManager vsJoinOrCreate", "frames 6");
    }

    [Fact]
    public void AWrongPasswordForAFriendsRoomLeavesThePlayerInTheLobby()
    {
        WrongPassword();
        // After the mismatch creat is set, no room is joined, Ali is still listed once, scene 0
        // stays loaded and no play is spent.
        Assert.True(Net.creat);
        Assert.Null(PhotonNetwork.room);
        Assert.Single(PhotonNetwork.GetRoomList(), r => r.name == "Ali");
        Assert.True(Obj("VsPanel").activeSelf);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(10, Int("OyunHakki"));
        // A quick race from the lobby waits for the old connection to close, then matches, and
        // with no room to join creates one of its own.
        Do("click quichMatch");
        UntilScene(1);
        Assert.Equal("quickRace", PhotonNetwork.room.customProperties["MO"]);
        Assert.NotEqual("Ali", PhotonNetwork.room.name);
        // The failed state is set up again, this time with quickRace room Fast listed, so the next
        // quick race joins Fast instead of creating a room.
        WrongPassword();
        Do("net room Fast MO=quickRace LV=0", "click quichMatch");
        UntilScene(1);
        Assert.Equal("Fast", PhotonNetwork.room.name);
    }

    [Fact]
    public void TheRoomListShowsOnlyAsManyVsRoomsAsThereAreSlots()
    {
        Start(Returning);
        // Six vs rooms are listed before connecting; slots 0 to 3 must show Room0 to Room3 in the
        // order they were added.
        for (int i = 0; i < 6; i++) Do($"net room Room{i} MO=vs PA=x VS=Room{i}");
        Do("frames 1", "call networkManager vs", "frames 3");
        Assert.All(Enumerable.Range(0, 4), i => Assert.Equal("Room" + i, TextOf("RoomSlotName" + i)));
        // Closing the password panel and the vs panel returns to MultiKismi and disconnects;
        // geriMainMenu then clears joinlobby.
        Do("call networkManager PanelAc", "call networkManager ClosePassword", "call networkManager vsKapat", "frames 1");
        Assert.True(Obj("MultiKismi").activeSelf);
        Assert.False(Obj("VsPanel").activeSelf);
        Assert.Equal(ClientState.Disconnected, PhotonNetwork.connectionStateDetailed);
        Do("call networkManager geriMainMenu");
        Assert.False(Net.joinlobby);
    }

    /// <summary>
    /// The local player's photonesle, found as the one whose PhotonView this client owns.
    /// </summary>
    static photonesle Mine => Host.Components<photonesle>().First(p => p.photonView.isMine);

    /// <summary>
    /// Uses stored outfit 2 and helmet 3, creates a quick race room because none is listed, and
    /// waits two frames in the race scene.
    /// </summary>
    void OnlineRace()
    {
        Start(Returning.Append(("AdamMat", 2)).Append(("KaskMat", 3)).ToArray());
        Do("frames 1", "click quichMatch");
        UntilScene(1);
        Do("frames 2");
    }

    [Fact]
    public void FiveReadyPlayersCloseTheRoomAndStartTheRaceOnTheirSlots()
    {
        OnlineRace();
        // The local player is parented under Photlar with Sayi 2 and Hazirim set, the versus
        // panels show, and exactly one PunSupportLogger exists.
        Assert.Same(Obj("Photlar").transform, Mine.transform.parent);
        Assert.Equal(2, Mine.Sayi);
        Assert.True(Mine.Hazirim);
        Assert.True(Obj("Biz").activeSelf && Obj("Vs").activeSelf && Obj("Siz").activeSelf);
        Assert.True(Obj("MultiCanvas").activeSelf);
        Assert.Single(Host.FindAll("PunSupportLogger"));
        // Four added players make five, which closes and hides the room; the other players take
        // start slots 1 to 4 while the local bike later stands on Slot00.
        for (int i = 0; i < 4; i++) Do("net player");
        Do("frames 2");
        var others = Host.Components<photonesle>().Where(p => !p.photonView.isMine && p.gameObject.activeInHierarchy).ToList();
        Assert.Equal(new[] { 1, 2, 3, 4 }, others.Select(p => p.baslanGicPos));
        Assert.False(PhotonNetwork.room.open);
        Assert.False(PhotonNetwork.room.visible);
        Assert.False(Bike.basla);
        // MultiCanvas is still shown after 290 frames and gone after 12 more, when YeniCanvas
        // shows and ToGo can run the countdown.
        Do("frames 290");
        Assert.True(Obj("MultiCanvas").activeSelf);
        Do("frames 12");
        Assert.False(Obj("MultiCanvas").activeSelf);
        Assert.True(Obj("YeniCanvas").activeSelf);
        Assert.Equal(Obj("Slot00").transform.position, Bike.transform.position);
        ToGo();
    }

    [Fact]
    public void FourPlayersAreNotEnoughToStart()
    {
        OnlineRace();
        // Three added players make four in all, and the room stays open through 400 frames.
        for (int i = 0; i < 3; i++) Do("net player");
        Do("frames 400");
        Assert.True(PhotonNetwork.room.open);
        Assert.True(Obj("MultiCanvas").activeSelf);
    }

    [Fact]
    public void WhatOtherPlayersSendMovesTheirBikes()
    {
        OnlineRace();
        Do("net player", "frames 1");
        var other = Host.Components<photonesle>().First(p => !p.photonView.isMine && p.gameObject.activeInHierarchy);
        // HorVert is dropped while the player has no bike; MotorActive 9 creates none, and only
        // MotorActive 1 creates a bike under Motorlar.
        Do("net send 1 HorVert 1 0.5");
        Assert.Null(other.Motorum);
        Do("net send 1 MotorActive 9");
        Assert.Null(other.Motorum);
        Do("net send 1 MotorActive 1");
        var bike = other.Motorum;
        Assert.Same(Obj("Motorlar").transform, bike.parent);
        Do("net send 1 HorVert 1 0.5");
        // HorVert writes to the controlHub on child 7 of that bike.
        Assert.Equal(0.5f, bike.GetChild(7).GetComponent<controlHub>().Horizontal);
        var start = bike.position;
        // A position 0.5 from the bike leaves it in place, while one 3 away moves it exactly there
        // and applies the sent yaw of 90.
        Do(FormattableString.Invariant($"net send 1 PositionRecivie {start.x + 0.5f} {start.y} {start.z} 0 0 0"));
        Assert.Equal(start, bike.position);
        Do(FormattableString.Invariant($"net send 1 PositionRecivie {start.x + 3} {start.y} {start.z} 0 90 0"));
        Assert.Equal(start + new Vector3(3, 0, 0), bike.position);
        Assert.Equal(90, bike.eulerAngles.y, 3);
        // AdamMaterial 2 1 sets Outfit2 on one renderer and Outfit1 on the other; the later 3 7
        // leaves the first on Outfit2.
        Do("net send 1 AdamMaterial 2 1");
        Assert.Equal("Outfit2", bike.GetChild(1).GetChild(1).GetComponent<SkinnedMeshRenderer>().material.name);
        Assert.Equal("Outfit1", bike.GetChild(1).GetChild(0).GetComponent<SkinnedMeshRenderer>().material.name);
        Do("net send 1 AdamMaterial 3 7");
        Assert.Equal("Outfit2", bike.GetChild(1).GetChild(1).GetComponent<SkinnedMeshRenderer>().material.name);
    }

    [Fact]
    public void LeavingTheOnlineRaceGivesThePlayBack()
    {
        OnlineRace();
        // The quick race spent one play; Pause leaves timeScale at 1 here, and leaving through Cik
        // returns to scene 0, restores OyunHakki to 10 and disconnects.
        Assert.Equal(9, Int("OyunHakki"));
        Do("call CrashCount Pause");
        Assert.Equal(1, Time.timeScale);
        Do("call LeaveRace Cik", "frames 1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(10, Int("OyunHakki"));
        Assert.Equal(ClientState.Disconnected, PhotonNetwork.connectionStateDetailed);
    }
}
