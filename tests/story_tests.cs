/*
 * Walks the story screen through typed lines and checks the story text and the three card sprite
 * names after each step. Sprite names are the placeholder indices from start's story builder, so
 * the card numbers shown are the values behind each card.
 */
using UnityEngine;
using Xunit;

public class story_tests
{
    internal static void shows(string story, string cards)
    {
        // The surrounding newlines and indents make the story line and the card line match as
        // whole, consecutive lines, not as prefixes.
        Assert.Contains("\n  " + story + "\n  cards " + cards + "\n", start.screen());
    }

    [Fact]
    public void cards_follow_des1_des2_des3()
    {
        start.load(0);
        start.click("single");
        shows("Çocukken ne olmak istediğimi sormuşlardı.", "1 46 47");
        // From the first scene, card 3 leaves the screen unchanged, while card 1 moves on to the
        // next scene.
        start.click("chg_sh 3");
        shows("Çocukken ne olmak istediğimi sormuşlardı.", "1 46 47");
        start.click("chg_sh 1");
        shows("Astronot olmak istedigin için geziyle NASA denen bir yere gittin.", "2 3 4");
        start.click("chg_sh 3");
        shows("Yiğidim özel gücün ne ?", "16 17 18");
        start.click("chg_sh 2");
        shows("Suyu şaraba çeviriyorsunda ne sanki.", "22 23 0");
        start.click("chg_sh 2");
        start.click("chg_sh 2");
        start.click("chg_sh 1");
        shows("Bu emirlere uymayanları ne yapalım en yüce olan ?.", "43 44 45");
        // All three of scene 17's destinations are 21, so whichever card is picked next, the same
        // screen follows.
        sahne scene17 = GameObject.FindObjectsOfType<click_event_maneger>()[0].all[17];
        Assert.Equal(new[] { 21, 21, 21 }, new[] { scene17.des1, scene17.des2, scene17.des3 });
        start.click("chg_sh 1");
        shows(" ...", "49 49 49");
    }

    [Fact]
    public void preview_shows_where_a_card_leads_and_stays()
    {
        start.load(4);
        start.click("next_1");
        // EndsWith works because screen() prints the preview text last. The chg_sh 1 that follows
        // still reaches card 1's scene, so previews never change the scene.
        Assert.EndsWith("sonraki sahne => 2", start.screen());
        start.click("next_2");
        Assert.EndsWith("sonraki sahne => 8", start.screen());
        start.click("next_3");
        Assert.EndsWith("sonraki sahne => 1", start.screen());
        start.click("chg_sh 1");
        shows("Astronot olmak istedigin için geziyle NASA denen bir yere gittin.", "2 3 4");
    }

    [Fact]
    public void typed_jump_goes_to_the_typed_scene_else_scene_1()
    {
        start.load(3);
        // type fills the field that chg_sh with no argument reads. Text that is not a number, such
        // as abc, or values such as 50 and -3 all lead back to the first scene's screen.
        start.click("type 17");
        start.click("chg_sh");
        shows("Bu emirlere uymayanları ne yapalım en yüce olan ?.", "43 44 45");
        start.click("type abc");
        start.click("chg_sh");
        shows("Çocukken ne olmak istediğimi sormuşlardı.", "1 46 47");
        start.click("type 17");
        start.click("chg_sh");
        start.click("type 50");
        start.click("chg_sh");
        shows("Çocukken ne olmak istediğimi sormuşlardı.", "1 46 47");
        start.click("chg_sh 1");
        shows("Astronot olmak istedigin için geziyle NASA denen bir yere gittin.", "2 3 4");
        start.click("type -3");
        start.click("chg_sh");
        shows("Çocukken ne olmak istediğimi sormuşlardı.", "1 46 47");
    }
}
