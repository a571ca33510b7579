// The commands of the start: click PATH (OnClick, as NGUI sends on a tap), call PATH METHOD,
// wait SECONDS (runs frames), show (what the screen would show); '#' starts a comment.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Suit names indexed by carta.seme, so the four entries cover seme 0 to 3; a card with valore
    /// 7 and seme 0 prints as "7 denari".
    /// </summary>
    static readonly string[] semi = { "denari", "coppe", "bastoni", "spade" };

    public static void Load(string scene, int? seed)
    {
        EngineLoop.Reset();
        // With a seed, UnityEngine.Random yields the same sequence on every run, so later random
        // picks, such as the card chosen by SelectMiniGameCards.generacarta, repeat from run to
        // run.
        if (seed.HasValue)
        {
            UnityEngine.Random.InitState(seed.Value);
        }
        // Any scene name other than "solitario", including a mistyped one, builds the Scopa scene.
        if (scene == "solitario")
        {
            Scenes.Solitario();
        }
        else
        {
            Scenes.Scopa();
        }
        // A few frames, so that the deck is made and its cards have registered.
        EngineLoop.Run(0.1f);
    }

    public static void Execute(string line, TextWriter output)
    {
        // Empty entries are dropped, so repeated spaces are harmless, but a path that contains a
        // space cannot be named.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return;
        }
        // GameObject.Find returns only active objects, so a hidden panel or its children cannot be
        // clicked until the panel is opened; a path such as "panelminigame/mostra" walks the
        // hierarchy.
        GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
        if ((words[0] == "click" || words[0] == "call") && target == null)
        {
            output.WriteLine("no active object " + (words.Length > 1 ? words[1] : ""));
        }
        else if (words[0] == "click")
        {
            // DontRequireReceiver lets a click on an object that has no OnClick pass without an
            // error.
            target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }
        else if (words[0] == "call" && words.Length > 2)
        {
            // call sends any method name; with only two words the command falls through to the
            // usage line.
            target.SendMessage(words[2]);
        }
        else if (words[0] == "wait" && words.Length > 1)
        {
            // The invariant culture makes "0.5" parse the same on every machine; a non-number
            // throws FormatException out of Execute.
            EngineLoop.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
        }
        else if (words[0] == "show")
        {
            Show(output);
        }
        else
        {
            output.WriteLine("commands: click PATH, call PATH METHOD, wait SECONDS, show");
        }
    }

    /// <summary>
    /// Builds the path recursively, root first: a card "7" under "carte-siciliane" gives
    /// "carte-siciliane/7", the form that click and call accept.
    /// </summary>
    public static string Path(GameObject go)
    {
        return go.transform.parent == null ? go.name : Path(go.transform.parent.gameObject) + "/" + go.name;
    }

    public static string Card(GameObject card)
    {
        carta c = card.GetComponent<carta>();
        return c.valore + " " + semi[c.seme];
    }

    static void Show(TextWriter output)
    {
        // Find skips inactive objects, so the inactive template never matches; only an active deck
        // with this name is reported.
        GameObject deck = GameObject.Find("carte-siciliane");
        if (deck != null)
        {
            gestionemazzocartebriscola gm = deck.GetComponent<gestionemazzocartebriscola>();
            output.WriteLine("turn " + gm.turno);
            // A deck that crea has just made has no table or hands until its Start.
            output.WriteLine("table: " + string.Join(", ", (gm.bucket ?? new GameObject[0]).Where(c => c != null).Select(Card)));
            GameObject[][] hands = { gm.cartep1, gm.cartep2, gm.cartep3, gm.cartep4 };
            // Seats are 0-based here and printed 1-based; a seat whose hand is null or holds only
            // nulls is not listed.
            for (int seat = 0; seat < 4; seat++)
            {
                if (hands[seat] != null && hands[seat].Any(c => c != null))
                {
                    // Each card is shown with the path of its Button-carta child, because that
                    // child carries the OnClick that throws the card.
                    output.WriteLine("hand " + (seat + 1) + ": " + string.Join(", ", hands[seat].Where(c => c != null)
                        .Select(c => Card(c) + " (" + Path(c) + "/Button-carta)")));
                }
            }
            for (int i = 1; i <= 4; i++)
            {
                playerbriscola p = GameObject.Find("Player" + i).GetComponent<playerbriscola>();
                output.WriteLine($"Player{i}: monete {p.monete}, vinte {p.vinte}, perse {p.perse}, scopa {p.scopa}, puntitorneo {p.puntitorneo}");
            }
        }
        // gestorepartita is built only by Solitario, so this line appears only in that scene.
        GameObject partita = GameObject.Find("gestorepartita");
        if (partita != null)
        {
            output.WriteLine("turn " + partita.GetComponent<gestorepartita>().turno);
        }
        // Found only while panelminigame is open; reports the card the minigame currently shows,
        // by its name.
        SelectMiniGameCards mostra = GameObject.Find("panelminigame/mostra")?.GetComponent<SelectMiniGameCards>();
        if (mostra != null)
        {
            output.WriteLine("panelminigame/mostra: " + mostra.carte[mostra.index].name);
        }
        // Lists the objects that were built hidden and are now shown, taken from the list that
        // Scenes fills.
        output.WriteLine("open: " + string.Join(", ", Scenes.hidden.Where(o => o != null && o.activeInHierarchy).Select(Path)));
        // The labels on screen, from the top.
        foreach (UILabel label in Scenes.labels.Where(l => l != null && l.gameObject.activeInHierarchy)
            .OrderByDescending(l => l.transform.position.y))
        {
            output.WriteLine(Path(label.gameObject) + ": " + label.text);
        }
    }
}
