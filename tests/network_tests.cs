/*
 * Drives the multiplayer level, build index 1, through start's simulated clicks and checks player
 * registration, which copy keeps its buttons, and how card picks travel as commands. logged
 * captures everything one click prints, and local finds the single player marked as local. Each
 * test calls start.load first, because load resets the scene and both network flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

public class network_tests
{
    static string logged(string line)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        // The finally restores the real console even when the click throws, so output after a
        // failing test is not lost.
        Console.SetOut(log);
        try
        {
            start.click(line);
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    static NetworkIdentity local()
    {
        // Single throws unless exactly one identity is local; load(1) spawns one local and one
        // non-local player.
        return GameObject.FindObjectsOfType<NetworkIdentity>().Single(identity => identity.isLocalPlayer);
    }

    [Fact]
    public void spawned_players_register_and_only_the_local_one_keeps_its_buttons()
    {
        start.load(0);
        start.click("multi");
        NetworkIdentity[] players = GameObject.FindObjectsOfType<NetworkIdentity>();
        Assert.Equal(2, players.Length);
        foreach (NetworkIdentity identity in players)
        {
            // Expected names come from netId because NetworkServer's static counter keeps rising
            // across loads.
            string id = "Player" + identity.netId;
            Assert.Equal(id, identity.gameObject.name);
            Assert.Same(identity.GetComponent<player>(), game_maneger.syn_player(id));
            Assert.Equal(identity.isLocalPlayer, identity.GetComponent<dummy>().enabled);
        }
        // No player is ever named Player0: Spawn increments the counter before assigning it, so
        // the first netId is 1.
        Assert.Throws<KeyNotFoundException>(() => game_maneger.syn_player("Player0"));
    }

    [Fact]
    public void card_pick_reaches_the_host_as_a_command()
    {
        start.load(1);
        Assert.Contains("player " + local().netId + " sent signal 2", logged("click2"));
        story_tests.shows("Yiğidim özel gücün ne ?", "16 17 18");
    }

    [Fact]
    public void command_runs_on_the_server_only_and_not_without_a_client()
    {
        start.load(1);
        // Clearing the server flag after load makes the same click log a client-side call and
        // leave the first scene in place.
        NetworkServer.active = false;
        Assert.Contains("Command Cmdrespond called on client.", logged("click1"));
        story_tests.shows("Çocukken ne olmak istediğimi sormuşlardı.", "1 46 47");
        // The server's copy runs it directly, not through the server's routing.
        local().isServer = true;
        start.click("click1");
        story_tests.shows("Astronot olmak istedigin için geziyle NASA denen bir yere gittin.", "2 3 4");
        // With the client flag cleared as well, the click only prints a warning and the screen
        // does not move.
        NetworkClient.active = false;
        Assert.Contains("warning", logged("click3"));
        story_tests.shows("Astronot olmak istedigin için geziyle NASA denen bir yere gittin.", "2 3 4");
    }

    [Fact]
    public void re_screen_moves_the_player_screen()
    {
        start.load(1);
        start.click("re_screen 2");
        story_tests.shows("Yiğidim özel gücün ne ?", "16 17 18");
    }
}
