// The start: plays Unity's part for the scripts in src/ on the stand-in in stubs/. It builds each
// level's objects with their fields set, calls Start, and turns each typed line into a button click.
using System;
using System.Linq;
using UnityEngine;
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

    // Build index 0 is the menu; 4 (single) and 3 (manuel_multi) hold the story screen too.
    // Every level has a Main_sch for its menu buttons.
    public static void load(int level)
    {
        Application.LoadLevel(level);
        new GameObject("menu").AddComponent<Main_sch>();
        if (level == 4 || level == 3)
        {
            story();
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
        int level = Application.loadedLevel;
        Behaviour target = GameObject.FindObjectsOfType<Behaviour>().FirstOrDefault(b => b.enabled && b.GetType().GetMethod(words[0], Type.GetTypeArray(args)) != null);
        if (target == null)
        {
            Console.WriteLine("no button " + line);
            return;
        }
        target.GetType().GetMethod(words[0], Type.GetTypeArray(args)).Invoke(target, args);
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
