// The scenes that Unity would load: the objects, their components and the values an Inspector
// would set. Textures and clips are blank.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Every label made through Label, in build order; Host.Show prints the active ones, sorted by
    /// height. Each scene builder clears the list first.
    /// </summary>
    public static readonly List<UILabel> labels = new List<UILabel>();
    // The objects built hidden: the panels that open.
    public static readonly List<GameObject> hidden = new List<GameObject>();
    // Primiera weight of each valore.
    static readonly int[] pesi = { 0, 16, 12, 13, 14, 15, 18, 21, 10, 10, 10 };

    /// <summary>
    /// The world position is set before parenting; Unity keeps the world position when
    /// transform.parent is assigned, so x and y stay world coordinates. An object created inactive
    /// is also recorded in hidden.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        go.SetActive(active);
        if (!active)
        {
            hidden.Add(go);
        }
        return go;
    }

    /// <summary>
    /// Labels always sit at x 0, so y alone decides their order in Show's output, top first.
    /// </summary>
    static UILabel Label(string name, GameObject parent, float y, string text = "")
    {
        UILabel label = Obj(name, parent, 0, y).AddComponent<UILabel>();
        label.text = text;
        labels.Add(label);
        return label;
    }

    /// <summary>
    /// Makes n blank clips; makerndsound picks among them at random.
    /// </summary>
    static AudioClip[] Clips(int n)
    {
        AudioClip[] clips = new AudioClip[n];
        for (int i = 0; i < n; i++)
        {
            clips[i] = new AudioClip();
        }
        return clips;
    }

    /// <summary>
    /// Maps card number i (1 to 40) to suit and value. For i = 27: seme = 26 / 10 = 2, valore = 26
    /// % 10 + 1 = 7, peso = pesi[7] = 21, which Host.Card prints as "7 bastoni". The card starts at
    /// the deck's position.
    /// </summary>
    static carta Card(GameObject deck, string name, int i, AudioClip[] suoni)
    {
        GameObject card = Obj(name, deck, deck.transform.position.x, deck.transform.position.y);
        carta c = card.AddComponent<carta>();
        c.seme = (i - 1) / 10;
        c.valore = (i - 1) % 10 + 1;
        c.peso = pesi[c.valore];
        card.AddComponent<movetotargetbriscola>();
        card.AddComponent<Renderer>();
        // The Button-carta child holds the click handler and its sound; makerndsound plays through
        // the AudioSource on this same object, so both components are added here.
        GameObject button = Obj("Button-carta", card);
        button.AddComponent<lanciacartabriscola>();
        button.AddComponent<makerndsound>().suoni = suoni;
        button.AddComponent<AudioSource>();
        return c;
    }

    /// <summary>
    /// Sets the public fields ctrl and MethodName by reflection, so T must declare both. GetField
    /// returns null for a missing field, and the SetValue call then throws NullReferenceException.
    /// Every forward button is told to send OnClick.
    /// </summary>
    static T Forward<T>(GameObject parent, string name, GameObject ctrl) where T : MonoBehaviour
    {
        T button = Obj(name, parent).AddComponent<T>();
        typeof(T).GetField("ctrl").SetValue(button, ctrl);
        typeof(T).GetField("MethodName").SetValue(button, "OnClick");
        return button;
    }

    // A help button and its panel, which slides in with a tween.
    static void Help(string name)
    {
        // The panel is built inactive, so it appears in Show's open list only once it is opened;
        // the tween starts disabled, with from set to (0, -20, 0).
        buttonhelp help = Obj(name).AddComponent<buttonhelp>();
        help.helpobject = Obj("panelhelp", null, 0, 0, false);
        help.target = help.helpobject.AddComponent<TweenPosition>();
        help.target.from = new Vector3(0, -20, 0);
        help.target.enabled = false;
    }

    public static void Scopa()
    {
        // Clears the shared lists so that a rebuilt scene reports only its own labels and panels.
        labels.Clear();
        hidden.Clear();
        playerbriscola[] players = new playerbriscola[4];
        GameObject[] slots = new GameObject[12];
        for (int i = 0; i < 4; i++)
        {
            // Seat positions around the table: seat 0 at (0, -10), seat 1 at (10, 0), seat 2 at
            // (0, 10) and seat 3 at (-10, 0).
            float x = i % 2 == 0 ? 0 : (i == 1 ? 10 : -10);
            float y = i % 2 == 1 ? 0 : (i == 0 ? -10 : 10);
            players[i] = Obj("Player" + (i + 1), null, x, y).AddComponent<playerbriscola>();
            players[i].monete = 100;
            Obj("targetp" + (i + 1), null, x, y);
            for (int k = 0; k < 3; k++)
            {
                // Three hand slots per seat, at 0.8 of the seat's distance from the centre. They
                // spread by k - 1 along x for seats 0 and 2 and along y for seats 1 and 3, so seat
                // 0 with k = 0 lands at (-1, -8). Index i * 3 + k matches the p1_c1 to p4_c3
                // wiring below.
                slots[i * 3 + k] = Obj("p" + (i + 1) + "_c" + (k + 1), null, x + (i % 2 == 0 ? k - 1 : 0), y * 0.8f + (i % 2 == 1 ? k - 1 : 0));
            }
        }
        GameObject[] tavolo = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            // Ten table places in two rows of five: x runs from -2 to 2, y is 1 for tavolo0 to
            // tavolo4 and -1 for the rest, so tavolo7 sits at (0, -1). They become briscolapos,
            // whose order fixes the bucket index at which a thrown card is stored.
            tavolo[i] = Obj("tavolo" + i, null, i % 5 - 2, i < 5 ? 1 : -1);
        }

        GameObject robotobj = Obj("robot");
        robot r = robotobj.AddComponent<robot>();
        r.tt = robotobj.AddComponent<turntimer>();
        r.ttspeed = robotobj.AddComponent<turntimerspeed>();
        RTM_Game_Example rte = Obj("rte").AddComponent<RTM_Game_Example>();
        r.gestoremulti = rte;
        SavedGamesExample sge = Obj("sge").AddComponent<SavedGamesExample>();
        PlayServiceExample pse = Obj("pse").AddComponent<PlayServiceExample>();
        GameObject musica = Obj("musica");
        musica.AddComponent<AudioSource>();

        // The deck template, kept inactive: creacarte makes the live deck from it.
        GameObject template = Obj("carte-siciliane", null, 12, 0, false);
        gestionemazzocartebriscola gm = template.AddComponent<gestionemazzocartebriscola>();
        template.AddComponent<AudioSource>();
        AudioClip[] suoni = Clips(2);
        // Forty cards named "1" to "40" under the template; because they are children of the
        // object with gestionemazzocartebriscola, carta.Start finds that component through the
        // parent.
        for (int i = 1; i <= 40; i++)
        {
            Card(template, i.ToString(), i, suoni);
        }
        GameObject cfobj = Obj("cercafigli", null, 12, 0);
        gm.cf = cfobj.AddComponent<cercafigli>();
        for (int i = 1; i <= 40; i++)
        {
            // The second set is named "i (1)" and its carta is disabled. Its Start, which needs a
            // gestionemazzocartebriscola on the parent, therefore does not run under cercafigli,
            // which has none.
            Card(cfobj, i + " (1)", i, suoni).enabled = false;
        }
        gm.FxScopa = Obj("FxScopa", null, 0, 0, false);
        gm.paneleffect = Obj("paneleffect");
        gm.sge = sge;
        gm.rge = rte;
        gm.pse = pse;
        gm.briscolapos = tavolo;
        gm.carteuguali = new GameObject[4];
        gm.robot = robotobj;
        gm.tt = r.tt;
        gm.myplayer = players[0].gameObject;
        gm.p1 = players[0].gameObject;
        gm.p1_c1 = slots[0]; gm.p1_c2 = slots[1]; gm.p1_c3 = slots[2];
        gm.p2_c1 = slots[3]; gm.p2_c2 = slots[4]; gm.p2_c3 = slots[5];
        gm.p3_c1 = slots[6]; gm.p3_c2 = slots[7]; gm.p3_c3 = slots[8];
        gm.p4_c1 = slots[9]; gm.p4_c2 = slots[10]; gm.p4_c3 = slots[11];
        gm.ita = Clips(4);
        gm.eng = Clips(4);

        creacarte cre = Obj("creacarte").AddComponent<creacarte>();
        cre.source = template;
        cre.robot = robotobj;
        cre.sge = sge.gameObject;
        cre.pse = pse.gameObject;
        cre.rte = rte.gameObject;

        // The menu: bets, then the ways to play.
        GameObject menu = Obj("menu");
        GameObject panelbet = Obj("panelbet", menu);
        GameObject panelplay = Obj("panelplay", menu, 0, 0, false);
        gm.panelmulti = Obj("panelmulti", menu, 0, 0, false);
        changepanelgen[] bets = new changepanelgen[7];
        string[] betnames = { "bet2", "bet5", "bet10", "bet2multi", "bet5multi", "bet10multi", "singlematch" };
        int[] betvalues = { 2, 5, 10, 2, 5, 10, 0 };
        // Bets 3 to 5 are the multiplayer ones and open panelmulti; the other four open panelplay.
        // singlematch carries bet 0.
        for (int i = 0; i < 7; i++)
        {
            bets[i] = Obj(betnames[i], panelbet).AddComponent<changepanelgen>();
            bets[i].bet = betvalues[i];
            bets[i].panelout = panelbet;
            bets[i].panelin = i >= 3 && i < 6 ? gm.panelmulti : panelplay;
        }
        cre.bbet2 = bets[0].gameObject; cre.bbet5 = bets[1].gameObject; cre.bbet10 = bets[2].gameObject;
        cre.bbet2multi = bets[3].gameObject; cre.bbet5multi = bets[4].gameObject; cre.bbet10multi = bets[5].gameObject;
        cre.bsinglematch = bets[6].gameObject;
        cre.buttonstats = new[] { Obj("statistiche", menu) };
        cre.buttonstats[0].AddComponent<buttonStatistiche>();

        // The game panels.
        GameObject panelgame = Obj("panelgame");
        cre.panelgame = panelgame;
        panelgame.AddComponent<panelgamegest>();
        GameObject pp2 = Obj("pp2", panelgame, 0, 0, false);
        GameObject pp4 = Obj("pp4", panelgame, 0, 0, false);
        GameObject[] gamepanels = { pp2, pp4 };
        cre.drawpanels = gamepanels;
        // pp2 gets two statistics objects and pp4 gets four, from 2 + 2 * g; each panel also has
        // its own avatar with a blank texture.
        for (int g = 0; g < 2; g++)
        {
            drawpanel2d dp = gamepanels[g].AddComponent<drawpanel2d>();
            dp.player1 = Obj("avatar", gamepanels[g]);
            dp.player1.AddComponent<Renderer>().material.mainTexture = new Texture();
            dp.statistiche = new GameObject[2 + 2 * g];
            for (int s = 0; s < dp.statistiche.Length; s++)
            {
                dp.statistiche[s] = Obj("statistiche" + (s + 1), gamepanels[g], 0, 0, false);
            }
            dp.rte = rte;
            dp.startmusic = musica;
        }

        // The 2-seat result panel, with its button to the next match.
        GameObject result2 = Obj("panelresult2p", null, 0, 0, false);
        // The next-match button lives inside the result panel and starts hidden with it; unlike
        // start2 and start4, it is given no panelgame.
        buttonnewgamebriscola2player next = Obj("b1", result2, 0, 0, false).AddComponent<buttonnewgamebriscola2player>();
        GameObject b2player = Obj("b2player", panelplay);
        GameObject b4player = Obj("b4player", panelplay);
        buttonnewgamebriscola2player start2 = b2player.AddComponent<buttonnewgamebriscola2player>();
        buttonnewgamebriscola4player start4 = b4player.AddComponent<buttonnewgamebriscola4player>();
        // Chained assignment gives all three buttons the same menu, music, robot and panels.
        start2.p1 = start4.p1 = next.p1 = menu;
        start2.soundstart = start4.soundstart = next.soundstart = musica;
        start2.robot = start4.robot = next.robot = robotobj;
        start2.pp2 = start4.pp2 = next.pp2 = pp2;
        start2.pp4 = start4.pp4 = next.pp4 = pp4;
        start2.panelgame = start4.panelgame = panelgame;
        start2.rte = start4.rte = next.rte = rte;
        start2.vga = start4.vga = next.vga = new GameObject[0];
        // The 2-seat start button also serves as creacarte's human-play button, and the 4-seat one
        // as its multiplayer button.
        cre.bhuman = b2player;
        cre.buttonmultiplayer = b4player;
        buttonnewgamebriscola people2 = Obj("b2people", panelplay).AddComponent<buttonnewgamebriscola>();
        people2.rte = rte;
        people2.gameover = Obj("gameover", null, 0, 0, false);
        buttonnewgamebriscola4playerhuman people4 = Obj("b4people", panelplay).AddComponent<buttonnewgamebriscola4playerhuman>();
        people4.rte = rte;
        people4.panel1p = menu;
        people4.p1 = players[0]; people4.p2 = players[1]; people4.p3 = players[2]; people4.p4 = players[3];

        Calcolatotale2P tally = result2.AddComponent<Calcolatotale2P>();
        // The 2-seat tally compares seats 1 and 3 (players[0] and players[2]), hence the label
        // suffixes 1 and 3.
        tally.p1 = players[0];
        tally.p2 = players[2];
        tally.rte = rte;
        tally.saved = sge;
        tally.cre = cre;
        tally.finepartita = 11;
        tally.a1 = result2.AddComponent<AudioSource>();
        // Each score row is a pair of labels at one height, from carte at y 6 down to torneo at y
        // 0, so Show lists the rows in that order.
        tally.cartep1 = Label("carte1", result2, 6); tally.cartep2 = Label("carte3", result2, 6);
        tally.denarip1 = Label("denari1", result2, 5); tally.denarip2 = Label("denari3", result2, 5);
        tally.settebellop1 = Label("settebello1", result2, 4); tally.settebellop2 = Label("settebello3", result2, 4);
        tally.primierap1 = Label("primiera1", result2, 3); tally.primierap2 = Label("primiera3", result2, 3);
        tally.scopap1 = Label("scope1", result2, 2); tally.scopap2 = Label("scope3", result2, 2);
        tally.totalep1 = Label("totale1", result2, 1); tally.totalep2 = Label("totale3", result2, 1);
        tally.totalepp1 = Label("torneo1", result2, 0); tally.totalepp2 = Label("torneo3", result2, 0);
        tally.b1 = next.gameObject;
        tally.b2 = Obj("b2", result2, 0, 0, false);

        // The 4-seat result panel: each player's result goes to the pivot of its rank.
        GameObject result4 = Obj("panelresult4p", null, 0, 0, false);
        CheckWinner cw = result4.AddComponent<CheckWinner>();
        // Clone gives CheckWinner its own array holding the same players, so reordering cw.tutti
        // leaves players untouched.
        cw.tutti = (playerbriscola[])players.Clone();
        cw.risultati4p = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // Result labels start at y -1 with the player's name; the pivots below sit at y 4 down
            // to 1 for ranks 1 to 4.
            cw.risultati4p[i] = Label("risultato" + (i + 1), result4, -1, "Player" + (i + 1)).gameObject;
        }
        // The 2-seat view reuses the labels of seats 1 and 3.
        cw.risultati2p = new[] { cw.risultati4p[0], cw.risultati4p[2] };
        cw.pivot1 = Obj("pivot1", result4, 0, 4);
        cw.pivot2 = Obj("pivot2", result4, 0, 3);
        cw.pivot3 = Obj("pivot3", result4, 0, 2);
        cw.pivot4 = Obj("pivot4", result4, 0, 1);
        cw.pp2 = pp2;
        cw.pp4 = pp4;
        cre.checkwin = new[] { result4 };
        // Two back buttons get identical wiring: b2 on the 2-seat result panel and ritorna on the
        // 4-seat one.
        foreach (GameObject panel in new[] { tally.b2, Obj("ritorna", result4) })
        {
            returnfromresult back = panel.AddComponent<returnfromresult>();
            back.p1 = players[0]; back.p2 = players[1]; back.p3 = players[2]; back.p4 = players[3];
            back.panelresult = result4;
            back.panelresult2 = result2;
            back.panel2player = pp2;
            back.panel4player = pp4;
            back.panelstart = menu;
            back.soundstart = musica;
            back.vga2 = back.vga4 = back.avatar = new GameObject[0];
            back.rte = rte;
            back.cre = cre;
        }
        // Both pairs of fields point at the same panels: panelresult and panelresult2p at result2,
        // panelresult2 and panelresult4p at result4.
        gm.panelresult = gm.panelresult2p = result2;
        gm.panelresult2 = gm.panelresult4p = result4;

        // The statistics of the local player.
        GameObject stats = Obj("stats", null, 0, 0);
        activestatsplayer1 asp = stats.AddComponent<activestatsplayer1>();
        asp.rte = rte;
        // The stats labels sit below the board, from y -5 down to -8.
        asp.lvinte = Label("vinte", stats, -5);
        asp.lperse = Label("perse", stats, -6);
        asp.lpareggiate = Label("pareggiate", stats, -7);
        asp.lmonete = Label("monete", stats, -8);
        cre.activestats = new[] { stats };
        cre.giocatori = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            cre.giocatori[i] = players[i].gameObject;
        }
        // These lists are set to empty arrays rather than left null.
        cre.leaveroombuttons = cre.result2p = cre.result4p = cre.vga = new GameObject[0];

        // Help, chat, language and rules, links.
        Help("help");
        buttonChat chat = Obj("chat").AddComponent<buttonChat>();
        chat.panelchat = Obj("panelchat", null, 0, 0, false);
        rulesfiller rf = Obj("regole").AddComponent<rulesfiller>();
        rf.regole = Label("testo", rf.gameObject, -9);
        rf.regoleita = "Si prende la carta di pari valore o le carte la cui somma fa il valore della carta giocata.";
        rf.regoleeng = "Take the card of equal value, or the cards whose sum makes the value of the card played.";
        // OnView is sent at build time, before any frame runs and after the label is attached.
        rf.SendMessage("OnView");
        string[] lingue = { "Italian", "English" };
        // One changelanguage button per language; each holds the name it stands for and the shared
        // rules filler.
        foreach (string lingua in lingue)
        {
            changelanguage cl = Obj(lingua).AddComponent<changelanguage>();
            cl.rf = rf;
            cl.languagename = lingua;
        }
        GameObject store = Obj("url-store");
        store.AddComponent<clickurl>().myurl = "https://example.com/store";
        GameObject sito = Obj("url-sito");
        sito.AddComponent<buttonurl>().appurl = "https://example.com";
        GameObject classifica = Obj("url-classifica");
        classifica.AddComponent<clickurl>().myurl = "https://example.com/classifica";
        GameObject accedi = Obj("url-accedi");
        accedi.AddComponent<clickurl>().myurl = "https://example.com/accedi";
        // Each of these buttons forwards OnClick to another object: vota to the store link,
        // condividi to the site, classifica to the leaderboard link, connetti to the sign-in link
        // and chiama to the chat button.
        Forward<buttonrate>(null, "vota", store);
        Forward<buttonshare>(null, "condividi", sito);
        Forward<buttonleaderboard>(null, "classifica", classifica);
        Forward<buttonconnect>(null, "connetti", accedi);
        Forward<buttoncall>(null, "chiama", chat.gameObject);

        // The minigame: click the card that matches the one shown.
        GameObject minigame = Obj("panelminigame", null, 0, 0, false);
        button1player one = Obj("unogiocatore", panelplay).AddComponent<button1player>();
        one.p1 = minigame;
        one.ps = menu;
        SelectMiniGameCards smgc = Obj("mostra", minigame).AddComponent<SelectMiniGameCards>();
        smgc.carte = new GameObject[10];
        GameObject scelta = Obj("scelta", minigame);
        GameObject si = Obj("effetto-si", minigame, 0, 0, false);
        GameObject no = Obj("effetto-no", minigame, 0, 0, false);
        for (int i = 1; i <= 10; i++)
        {
            // Ten shown cards named "1" to "10"; only the first starts active, which matches index
            // 0, the card Show reports before any pick.
            smgc.carte[i - 1] = Obj(i.ToString(), smgc.gameObject, 0, 0, i == 1);
            // The ten choice cards reuse the names "1" to "10" under scelta, so a full path such
            // as "panelminigame/scelta/3/Button" tells them apart; x runs from -4 to 5 at y -3.
            GameObject cg = Obj(i.ToString(), scelta, i - 5, -3);
            cg.AddComponent<cartagame>();
            buttoncartaminigame bc = Obj("Button", cg).AddComponent<buttoncartaminigame>();
            bc.crc = cre;
            bc.smgc = smgc;
            bc.spanobj = si;
            bc.spanobj2 = no;
        }

        // What online play would use.
        emettidisturbo ed = Obj("disturbo").AddComponent<emettidisturbo>();
        ed.rte = rte;
        ed.segnali = new[] { Obj("segnale", ed.gameObject, 0, 0, false) };
        gamefermo gf = Obj("gamefermo").AddComponent<gamefermo>();
        // Built disabled, so Unity calls neither its Start nor its Update until it is enabled.
        gf.enabled = false;
        gf.rte = rte;
        gf.pp2 = result2;
        gf.pp4 = result4;
        Obj("segnaposto").AddComponent<FollowTarget>().target = players[0].transform;
    }

    public static void Solitario()
    {
        labels.Clear();
        hidden.Clear();
        // Solitario builds no Player objects and no carte-siciliane deck, so in this scene Show
        // prints only the turn, the open panels and the labels.
        GameObject partita = Obj("gestorepartita");
        partita.AddComponent<gestorepartita>();
        GameObject mazzo = Obj("mazzo");
        gestionemazzocarte gm = mazzo.AddComponent<gestionemazzocarte>();
        gm.gestpart = partita;
        for (int i = 1; i <= 40; i++)
        {
            // Forty solitaire cards in a 10 by 4 grid: card i sits at ((i - 1) % 10, (i - 1) /
            // 10), so card 23 is at (2, 2). Each cartasolitario registers with mazzo's
            // gestionemazzocarte in its Start.
            Obj(i.ToString(), mazzo, (i - 1) % 10, (i - 1) / 10).AddComponent<cartasolitario>();
        }
        GameObject piano = Obj("piano");
        piano.AddComponent<Renderer>();
        piano.AddComponent<setrndtextur>().textures = new[] { new Texture(), new Texture(), new Texture() };
        Label("Label-Timer", null, 5, "00:00:00");
        Help("Button-help");
        buttonnewgame nuova = Obj("Button-nuova").AddComponent<buttonnewgame>();
        nuova.manager = gm;
        nuova.gestpartita = partita;
        nuova.piano = piano;
        nuova.gameover = Obj("gameover", null, 0, 0, false);
        nuova.gmt = Obj("gametimer").AddComponent<gametimer>();
    }
}
