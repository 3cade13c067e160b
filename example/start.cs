// The start: plays Unity's part for the scripts in src/ on the stand-in in stubs/. It builds each
// level's objects with their fields set, calls Start, and turns each typed line into a button click.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public static class start
{
    public static void Main()
    {
        load(0);
        Console.WriteLine(screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                click(line);
            }
            catch (Exception e)
            {
                // As Unity logs an exception thrown in a button and goes on.
                Console.WriteLine(e.InnerException ?? e);
            }
            Console.WriteLine(screen());
        }
    }

    // Build index 0 is the menu; 4 (single), 3 (manuel_multi) and 1 (multi) hold the story screen
    // too, and 1 runs a host, whose screen it is, with two spawned players. Every level has a
    // Main_sch for its menu buttons.
    public static void load(int level)
    {
        Application.LoadLevel(level);
        NetworkServer.active = NetworkClient.active = level == 1;
        new GameObject("menu").AddComponent<Main_sch>();
        if (level != 0)
        {
            click_event_maneger screen = story();
            if (level == 1)
            {
                // Another client's copy first, so that typed clicks pass its disabled dummy.
                spawn(screen, false);
                spawn(screen, true);
            }
        }
        foreach (GameObject obj in GameObject.FindObjectsOfType<GameObject>())
        {
            obj.SendMessage("Start");
        }
    }

    static click_event_maneger story()
    {
        foreach (string tag in new[] { "story", "nxt_ind", "get_ind" })
        {
            new GameObject(tag, tag).AddComponent<Text>();
        }
        click_event_maneger screen = new GameObject("ekran").AddComponent<click_event_maneger>();
        screen.c1 = new GameObject("c1").AddComponent<Image>();
        screen.c2 = new GameObject("c2").AddComponent<Image>();
        screen.c3 = new GameObject("c3").AddComponent<Image>();
        // Blank placeholders named by their index: cart values reach 58.
        screen.card = Enumerable.Range(0, 59).Select(i => new Sprite { name = i.ToString() }).ToArray();
        return screen;
    }

    // The local player is not the server's copy: its card picks travel to the host as commands.
    static void spawn(click_event_maneger screen, bool local)
    {
        GameObject obj = new GameObject("player");
        obj.AddComponent<NetworkIdentity>().isLocalPlayer = local;
        obj.AddComponent<player>().ekran = screen;
        dummy buttons = obj.AddComponent<dummy>();
        buttons.can2 = screen;
        PlayerSetup setup = obj.AddComponent<PlayerSetup>();
        // As Unity sets a [SerializeField] field.
        typeof(PlayerSetup).GetField("componenToDisable", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(setup, new Behaviour[] { buttons });
        NetworkServer.Spawn(obj);
    }

    // "type <text>" fills the field that chg_sh() reads; any other line names a public method,
    // with an int argument if a number follows, called on the first enabled component that has it.
    public static void click(string line)
    {
        string[] words = line.Split(' ', 2);
        if (words[0] == "type")
        {
            text("get_ind").text = words.Length > 1 ? words[1] : "";
            return;
        }
        object[] args = words.Length > 1 ? new object[] { int.Parse(words[1]) } : new object[0];
        Type[] types = Type.GetTypeArray(args);
        int level = Application.loadedLevel;
        Behaviour target = GameObject.FindObjectsOfType<Behaviour>().FirstOrDefault(b => b.enabled && b.GetType().GetMethod(words[0], types) != null);
        if (target == null)
        {
            Console.WriteLine("no button " + line);
            return;
        }
        target.GetType().GetMethod(words[0], types).Invoke(target, args);
        if (Application.loadedLevel != level)
        {
            load(Application.loadedLevel);
        }
    }

    public static Text text(string tag)
    {
        return GameObject.FindGameObjectWithTag(tag).GetComponent<Text>();
    }

    // The level, the story text, the three card images' sprite names and the preview text.
    public static string screen()
    {
        string shown = "level " + Application.loadedLevel;
        click_event_maneger ekran = GameObject.FindObjectsOfType<click_event_maneger>().FirstOrDefault();
        if (ekran != null)
        {
            shown += "\n  " + text("story").text + "\n  cards " + ekran.c1.sprite.name + " " + ekran.c2.sprite.name + " " + ekran.c3.sprite.name + "\n  " + text("nxt_ind").text;
        }
        return shown;
    }
}
