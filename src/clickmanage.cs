/*
 * Runs a branching card story. Start fills a 30-entry table of scenes, each with a story line,
 * three card sprite indices and three destination scenes, then shows scene 1. The field cur holds
 * the current scene: chg_sh(int) moves it along des1, des2 or des3 for button 1, 2 or 3, and
 * chg_sh() jumps to a typed scene number. Both redraw the story text and the three card images.
 * next_1 to next_3 only print where a button would lead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using System;

/// <summary>
/// One story scene: cartN is an index into card for the Nth image, and desN is the scene reached
/// through button N.
/// </summary>
public struct sahne
{
    public int cart1, cart2, cart3, des1, des2, des3;
    public string story;
}

public class click_event_maneger : MonoBehaviour
{
    /// <summary>
    /// Index 0 is never filled, so its story is null and its card and destination values are all 0.
    /// After Start the navigation never lands on it.
    /// </summary>
    public sahne[] all;
    /// <summary>
    /// Must hold at least 59 sprites, because cart values in the table reach 58.
    /// </summary>
    public Sprite[] card;
    /// <summary>
    /// Starts at 0 so the first chg_sh(1) call in Start takes the cur == 0 branch and shows scene 1.
    /// </summary>
    int cur = 0;
    public Image c1,c2,c3;
    Text mv,chg,state_story;


	// Use this for initialization
	void Start () {
        // Each tag must be on an object that carries a Text component. Otherwise this lookup
        // throws and the rest of Start, including the first chg_sh, does not run.
        mv = GameObject.FindGameObjectWithTag("nxt_ind").GetComponent<Text>();
        chg = GameObject.FindGameObjectWithTag("get_ind").GetComponent<Text>();
        state_story = GameObject.FindGameObjectWithTag("story").GetComponent<Text>();


        // Sized 30, so valid scene indices are 0..29.
        all = new sahne[30];
        // Every destination in the table lies in 1..29, so button navigation stays inside the
        // array. Scenes 20 to 29 send all three buttons back to scene 1.
        all[1].story = "Çocukken ne olmak istediğimi sormuşlardı.";
        all[1].cart1 = 1;
        all[1].cart2 = 46;
        all[1].cart3 = 47;
        all[1].des1 = 2;
        all[1].des2 = 8;

        all[1].des3 = 1;
        all[2].story = "Astronot olmak istedigin için geziyle NASA denen bir yere gittin.";
        all[2].cart1 = 2;
        all[2].cart2 = 3;
        all[2].cart3 = 4;
        all[2].des1 = 3;
        all[2].des2 = 6;
        all[2].des3 = 8;

        all[3].story = "Bir şekilde başardın şimdi ?";
        all[3].cart1 = 5;
        all[3].cart2 = 6;
        // A cart value of 0, as here, shows card[0] in the third slot.
        all[3].cart3 = 0;
        all[3].des1 = 4;
        all[3].des2 = 5;
        // A des3 equal to the scene's own index means button 3 keeps the player in this scene.
        // Scenes 1, 5, 6, 7, 10, 12, 13, 14 and 15 do the same.
        all[3].des3 = 3;

        all[4].story = "Bir uzaylının yanına en çok kim kayışır peki ?";
        all[4].cart1 = 9;
        all[4].cart2 = 10;
        all[4].cart3 = 11;
        // All three buttons of scene 4 lead to scene 20.
        all[4].des1 = 20;
        all[4].des2 = 20;
        all[4].des3 = 20;

        all[5].story = "Taş hologramdan sekip bir butona çarptı.";
        all[5].cart1 = 12;
        all[5].cart2 = 13;
        all[5].cart3 = 0;
        all[5].des1 = 27;
        all[5].des2 = 28;
        all[5].des3 = 5;

        all[6].story = "İlk durak neresi kaptan ?";
        all[6].cart1 = 7;
        all[6].cart2 = 8;
        all[6].cart3 = 0;
        all[6].des1 = 7;
        all[6].des2 = 1;
        all[6].des3 = 6;

        all[7].story = "karşında gizemli bir cihaz çıktı (bir portal olabilir).";
        all[7].cart1 = 14;
        all[7].cart2 = 15;
        all[7].cart3 = 0;
        all[7].des1 = 26;
        all[7].des2 = 29;
        all[7].des3 = 7;

        all[8].story = "Yiğidim özel gücün ne ?";
        all[8].cart1 = 16;
        all[8].cart2 = 17;
        all[8].cart3 = 18;
        all[8].des1 = 9;
        all[8].des2 = 12;
        all[8].des3 = 18;

        all[9].story = "Görünmez oldun aklından geçeni biliyorum 3:)";
        all[9].cart1 = 19;
        all[9].cart2 = 20;
        all[9].cart3 = 21;
        all[9].des1 = 10;
        all[9].des2 = 11;
        all[9].des3 = 11;

        all[10].story = "eve yola koyulmuş yürüyordun ki \t.";
        all[10].story = ".";
        all[10].cart1 = 28;
        all[10].cart2 = 27;
        all[10].cart3 = 0;
        all[10].des1 = 22;
        all[10].des2 = 23;
        all[10].des3 = 10;

        all[11].story = "Hmmmm hangi ülkeden olsun peki.";
        all[11].cart1 = 29;
        all[11].cart2 = 42;
        all[11].cart3 = 55;
        all[11].des1 = 24;
        all[11].des2 = 24;
        all[11].des3 = 24;

        all[12].story = "Suyu şaraba çeviriyorsunda ne sanki.";
        all[12].cart1 = 22;
        all[12].cart2 = 23;
        all[12].cart3 = 0;
        all[12].des1 = 13;
        all[12].des2 = 14;
        all[12].des3 = 12;

        all[13].story = "Köpek öldüren kralı oldun helal be.";
        all[13].cart1 = 30;
        all[13].cart2 = 31;
        all[13].cart3 = 0;
        all[13].des1 = 1;
        all[13].des2 = 1;
        all[13].des3 = 13;

        all[14].story = "insanlıga ilk hizmetin nedir ey jesuss.";
        all[14].cart1 = 32;
        all[14].cart2 = 33;
        all[14].cart3 = 0;
        all[14].des1 = 15;
        all[14].des2 = 16;
        all[14].des3 = 14;

        all[15].story = "Gezegen tüm o şarap yüzünden kızıla döndü aferin sana.";
        all[15].cart1 = 37;
        all[15].cart2 = 38;
        all[15].cart3 = 0;
        all[15].des1 = 20;
        all[15].des2 = 20;
        all[15].des3 = 15;

        all[16].story = "İlk 3 emir nedir yüceler yücesi G-jesus.";
        all[16].cart1 = 39;
        all[16].cart2 = 40;
        all[16].cart3 = 41;
        all[16].des1 = 17;
        all[16].des2 = 17;
        all[16].des3 = 17;

        all[17].story = "Bu emirlere uymayanları ne yapalım en yüce olan ?.";
        all[17].cart1 = 43;
        all[17].cart2 = 44;
        all[17].cart3 = 45;
        all[17].des1 = 21;
        all[17].des2 = 21;
        all[17].des3 = 21;

        all[18].story = "Yerin yurdun neresi senin kahraman ?";
        all[18].cart1 = 24;
        all[18].cart2 = 25;
        all[18].cart3 = 26;
        all[18].des1 = 3;
        all[18].des2 = 19;
        all[18].des3 = 19;

        all[19].story = "bitcoin e yatırım yapmayacaktın beee.";
        all[19].cart1 = 34;
        all[19].cart2 = 35;
        all[19].cart3 = 36;
        all[19].des1 = 25;
        all[19].des2 = 20;
        all[19].des3 = 26;

        all[20].story = " ...";
        all[20].cart1 = 48;
        all[20].cart2 = 48;
        all[20].cart3 = 48;
        all[20].des1 = 1;
        all[20].des2 = 1;
        all[20].des3 = 1;

        all[21].story = " ...";
        all[21].cart1 = 49;
        all[21].cart2 = 49;
        all[21].cart3 = 49;
        all[21].des1 = 1;
        all[21].des2 = 1;
        all[21].des3 = 1;

        all[22].story = "Kedilere garezin mi var.";
        all[22].cart1 = 50;
        all[22].cart2 = 50;
        all[22].cart3 = 50;
        all[22].des1 = 1;
        all[22].des2 = 1;
        all[22].des3 = 1;

        all[23].story = "Kedizim.";
        all[23].cart1 = 51;
        all[23].cart2 = 51;
        all[23].cart3 = 51;
        all[23].des1 = 1;
        all[23].des2 = 1;
        all[23].des3 = 1;

        all[24].story = "çık çık çık..";
        all[24].cart1 = 52;
        all[24].cart2 = 52;
        all[24].cart3 = 52;
        all[24].des1 = 1;
        all[24].des2 = 1;
        all[24].des3 = 1;

        all[25].story = "dın dıdı dıdıdın dıdıdın dın";
        all[25].cart1 = 53;
        all[25].cart2 = 53;
        all[25].cart3 = 53;
        all[25].des1 = 1;
        all[25].des2 = 1;
        all[25].des3 = 1;

        all[26].story = "üzgünüz bu kadar zamanda anca bu :D";
        all[26].cart1 = 54;
        all[26].cart2 = 54;
        all[26].cart3 = 54;
        all[26].des1 = 1;
        all[26].des2 = 1;
        all[26].des3 = 1;

        all[27].story = "hell yeahh";
        all[27].cart1 = 56;
        all[27].cart2 = 56;
        all[27].cart3 = 56;
        all[27].des1 = 1;
        all[27].des2 = 1;
        all[27].des3 = 1;

        all[28].story = "PLEASE DO NOT FEED RHE WANAMINGOS";
        all[28].cart1 = 57;
        all[28].cart2 = 57;
        all[28].cart3 = 57;
        all[28].des1 = 1;
        all[28].des2 = 1;
        all[28].des3 = 1;

        all[29].story = "Crap Science?&&'+/&()";
        all[29].cart1 = 58;
        all[29].cart2 = 58;
        all[29].cart3 = 58;
        all[29].des1 = 1;
        all[29].des2 = 1;
        all[29].des3 = 1;


        // Since cur starts at 0, this shows scene 1.
        chg_sh(1);

	}


    public void next_1()
    {
        // This only previews the move and leaves cur unchanged. For example, at scene 1 it prints
        // 2 and the scene stays 1; chg_sh(1) makes the actual move.
        mv.text = "sonraki sahne => " + all[cur].des1;
    }

    public void next_2()
    {
        mv.text = "sonraki sahne => " + all[cur].des2;
    }

    public void next_3()
    {
        mv.text = "sonraki sahne => " + all[cur].des3;
    }

    /// <summary>
    /// Reads the scene number typed into the chg text. TryParse writes 0 on failure, and 0, like a
    /// number outside 1..29, then falls back to scene 1.
    /// </summary>
    public void chg_sh()
    {
        // TryParse writes straight into cur, so the current scene is replaced before the range
        // check. For example, "42" parses, then fails cur >= all.Length and becomes 1.
        Int32.TryParse(chg.text,out cur);
        if (cur <= 0 || cur >= all.Length) 
        {
            cur = 1;
        }
        // Same redraw as in chg_sh(int): the story text plus three sprites looked up through the
        // scene's cart indices.
        state_story.text = all[cur].story;
        c1.sprite = card[all[cur].cart1];
        c2.sprite = card[all[cur].cart2];
        c3.sprite = card[all[cur].cart3];
    }

    /// <summary>
    /// Moves along the chosen branch, then redraws. For example, at scene 1 butt 2 gives cur = des2
    /// = 8, so scene 8's story shows with card[16], card[17] and card[18].
    /// </summary>
    public void chg_sh(int butt)
    {
        // While cur is 0, butt is ignored.
        if (cur == 0)
        {
            cur = 1;
        }
        else
        {
            // A butt outside 1..3 matches no case, so cur stays the same and the current scene is
            // only redrawn.
            switch (butt)
            {
                case 1:
                    cur = all[cur].des1;
                    break;
                case 2:
                    cur = all[cur].des2;
                    break;
                case 3:
                    cur = all[cur].des3;
                    break;
            }
        }
        state_story.text = all[cur].story;
        c1.sprite = card[all[cur].cart1];
        c2.sprite = card[all[cur].cart2];
        c3.sprite = card[all[cur].cart3];
    }






}
