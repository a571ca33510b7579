/*
 * Sets up and starts a two-seat game on the manager reached through rte. OnClick resets the
 * VgaOrientation markers, hides the start sound and the p1 panel, picks the opening seat, sets
 * seat types and the prize, lays out the cards, marks the game as started and shows pp2.
 * Launch2PGame runs the same setup after hiding the panel passed to it.
 */
using UnityEngine;

public class buttonnewgamebriscola2player : MonoBehaviour
{
    public gestionemazzocartebriscola manager;
    public GameObject gameover;
    public GameObject p1;
    public GameObject mazzocarte;
    public GameObject tempmazzocarte;
    public GameObject pp2;
    public GameObject pp4;
    public GameObject panelgame;
    public GameObject soundstart;
    public GameObject robot;
    public Vector3 pos1;
    public RTM_Game_Example rte;
    public GameObject[] vga;

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void OnClick()
    {
        manager = rte.manager.GetComponent<gestionemazzocartebriscola>();
        // This needs at least 40 initialized cards, while the other start buttons need exactly 40.
        if (manager.inizializzate >= 40)
        {
            for (int i = 0; i < vga.Length; i++)
            {
                vga[i].GetComponent<VgaOrientation>().maked = false;
            }
            soundstart.SetActive(false);
            p1.SetActive(false);
            // An odd countmatch gives seat 3 the opening turn; an even count lets the seat stored
            // in vincente lead.
            if ((manager.countmatch % 2) != 0)
            {
                manager.turno = 3;
                manager.vincente = 3;
            }
            else
            {
                manager.turno = manager.vincente;
            }
            manager.numplayer = 2;
            manager.playertype[0] = 1;
            manager.playertype[1] = 0;
            manager.playertype[2] = 2;
            manager.playertype[3] = 0;
            manager.tipopartita = 0;
            // The prize is twice the local bet: actualbet 10 gives premiopartita 20, which
            // Calcolatotale2P later splits 16 to 4.
            manager.premiopartita = (2 * manager.myplayer.GetComponent<playerbriscola>().actualbet);
            manager.posizionacarte();
            // gameinit is set only after posizionacarte has laid out the cards.
            manager.gameinit = true;
            manager.panelresult.SetActive(false);
            robot.SetActive(true);
            pp2.SetActive(true);
        }
    }

    public void Launch2PGame(GameObject pout, int turn)
    {
        // manager is not looked up here, so it must already be set by an earlier OnClick or in the
        // inspector.
        pout.SetActive(false);
        manager.numplayer = 2;
        if ((manager.countmatch % 2) != 0)
        {
            manager.turno = 3;
            manager.vincente = 3;
        }
        else
        {
            // Unlike OnClick, an even countmatch resets the opening seat to 1 instead of using
            // vincente.
            manager.turno = 1;
            manager.vincente = 1;
        }
        manager.playertype[0] = 1;
        manager.playertype[1] = 0;
        manager.playertype[2] = 2;
        manager.playertype[3] = 0;
        manager.tipopartita = 0;
        manager.premiopartita = (2 * manager.myplayer.GetComponent<playerbriscola>().actualbet);
        manager.posizionacarte();
        manager.gameinit = true;
        pp2.SetActive(true);
    }
}
