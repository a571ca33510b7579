using UnityEngine;
using UnityEngine.UI;

// Script che gestisce la funzione del bottone tornare allo Start Panel dalla schermata
// del risultato
public class returnfromresult : MonoBehaviour 
{
    /// <summary>
    /// Slot order matters: p1 to p4 here are reset in this order, and OnClick touches all four even
    /// in a two-player match.
    /// </summary>
    public playerbriscola p1;               // Player 1
    public playerbriscola p2;               // Player 2
    public playerbriscola p3;               // Player 3
    public playerbriscola p4;               // Player 4
    public GameObject panelresult;          // Panel Risultato di fine partita 1 (4player)
    public GameObject panelresult2;         // Panel Risultato di fine partita 2 (2player)
    public GameObject panel2player, panel4player; // Panel 2player e 4player
    public GameObject panelstart;           // Panel Start
    public GameObject mazzofinto;           // Panel Mazzo finto
    public GameObject soundstart;           // Suono all Start Panel
    public GameObject[] vga2, vga4;
    public GameObject[] avatar;
    public Texture[] texplayer;
    public buttonnewgamebriscola2player b2p;
    public buttonnewgamebriscola4player b4p;
    public gestionemazzocartebriscola gm;
    public RTM_Game_Example rte;
    public AudioSource a1;
    public creacarte cre;

    private int result;

    private void Start() {
        
    }

    private void Update() {
        
    }

    /// <summary>
    /// Each time the result screen is enabled, the game manager is fetched again from rte.manager,
    /// which stops a stale reference surviving between matches. gameinit is cleared at once, so
    /// robot.Update stops acting while results are shown.
    /// </summary>
    void OnEnable() {
        gm = rte.manager.GetComponent<gestionemazzocartebriscola>();
        gm.gameinit = false;            // Fermo l'aggiornamento del gioco
        panel2player.SetActive(false);
        panel4player.SetActive(false);
    }

    /// <summary>
    /// Cards are reset before their spawn positions are restored: ResetCarte then RimettiCarte, for
    /// every seat. The menu only comes back when neither multimatch flag is set; otherwise just the
    /// turn and cards are reset.
    /// </summary>
    void OnClick() {
        gm.gameinit = false;            // Fermo l'aggiornamento del gioco
        gm.giocofermo = false;

        p1.ResetCarte();                // Riassegno le posizioni a ogni carta del player 1
        p2.ResetCarte();                // Riassegno le posizioni a ogni carta del player 2
        p3.ResetCarte();                // Riassegno le posizioni a ogni carta del player 3
        p4.ResetCarte();                // Riassegno le posizioni a ogni carta del player 4

        p1.RimettiCarte();              // Rimetto le carte del player 1 nelle posizioni di spawn
        p2.RimettiCarte();              // Rimetto le carte del player 2 nelle posizioni di spawn
        p3.RimettiCarte();              // Rimetto le carte del player 3 nelle posizioni di spawn
        p4.RimettiCarte();              // Rimetto le carte del player 4 nelle posizioni di spawn

        // turno is set to 0, which belongs to no seat. robot only acts on 2, 3 or 4, so the
        // computer seats stay idle until a new match assigns a turn.
        gm.turno = 0;                   // Ripristino il turno al primo player

        // While a multimatch is in progress, scores, panels and the start screen are left as they
        // are, so the next match of the series can continue.
        if(!gm.multimatch1 && !gm.multimatch2) {

            if(gm.numplayer == 2) { 
                gm.tipopartita = -1;            // Ripristino il tipo di partita a -1 ovvero la scelta
                gm.gameinit = false;            // Fermo l'aggiornamento del gioco
                gm.myplayer = gm.p1;            // Ripristino il player locale a player 1
                gm.ResetMultiMatch();           // Ripristino le variabili per il gioco multimatch
                rte.gameinit = false;
                // Only the two-player layout clears the VgaOrientation marks; the four-player
                // branch never touches vga4.
                for(int i = 0; i < vga2.Length; i++)
                vga2[i].GetComponent<VgaOrientation>().SetMaked(false);
            }
            else
            {
                gm.gameinit = false;            // Fermo l'aggiornamento del gioco
                gm.tipopartita = -1;            // Ripristino il tipo di partita a -1 ovvero la scelta
                gm.gameinit = false;            // Fermo l'aggiornamento del gioco
                gm.myplayer = gm.p1;            // Ripristino il player locale a player 1
                gm.ResetMultiMatch();           // Ripristino le variabili per il gioco multimatch
                rte.gameinit = false;
            }

            panelresult.SetActive(false);   // Disabilito il panel del risultato
            panelresult2.SetActive(false);  // Disabilito il panel del risultato

            soundstart.SetActive(true);     // Riabililito il suono del panel start
            
            // SendMessage calls "crea" by name, so renaming that method on creacarte would
            // silently break the deck rebuild without any compile error.
            cre.SendMessage("crea");

            // Both match points and tournament points are zeroed for all four seats, including
            // unused ones in a two-player game.
            gm.p1.GetComponent<playerbriscola>().puntimatch = 0;
            gm.p2.GetComponent<playerbriscola>().puntimatch = 0;
            gm.p3.GetComponent<playerbriscola>().puntimatch = 0;
            gm.p4.GetComponent<playerbriscola>().puntimatch = 0;

            gm.p1.GetComponent<playerbriscola>().puntitorneo = 0;
            gm.p2.GetComponent<playerbriscola>().puntitorneo = 0;
            gm.p3.GetComponent<playerbriscola>().puntitorneo = 0;
            gm.p4.GetComponent<playerbriscola>().puntitorneo = 0;

            panelstart.SetActive(true);     // Panel Start attivo
        }
    }

    /// <summary>
    /// Avatar textures go back to their defaults whenever this panel is disabled. The rule is:
    /// exactly 2 avatars means the two-player layout; any other non-zero count is treated as four,
    /// so texplayer must hold at least as many entries as avatar.
    /// </summary>
    public void OnDisable() {
        if(avatar.Length != 0)
        {
            if(avatar.Length == 2)
            {
                avatar[0].GetComponent<Renderer>().material.mainTexture = texplayer[0];
                avatar[1].GetComponent<Renderer>().material.mainTexture = texplayer[1];
            }
            else{
                avatar[0].GetComponent<Renderer>().material.mainTexture = texplayer[0];
                avatar[1].GetComponent<Renderer>().material.mainTexture = texplayer[1];
                avatar[2].GetComponent<Renderer>().material.mainTexture = texplayer[2];
                avatar[3].GetComponent<Renderer>().material.mainTexture = texplayer[3];
            }
        }
    }
}
