/*
 * Sets up and starts a four-seat game on the manager reached through rte. It resets the
 * VgaOrientation markers, hides the start sound and the p1 panel, and picks the opening seat from
 * countmatch. It then makes seat 1 type 1 and the others type 2, sets the prize, lays out the
 * cards, marks the game as started and shows pp4.
 */
using UnityEngine;

public class buttonnewgamebriscola4player : MonoBehaviour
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
        if (manager.inizializzate >= 40)
        {
            for (int i = 0; i < vga.Length; i++)
            {
                vga[i].GetComponent<VgaOrientation>().maked = false;
            }
            soundstart.SetActive(false);
            p1.SetActive(false);
            // The opening seat rotates with countmatch: 1, 2 and 3 give seats 2, 3 and 4 through
            // this branch, while 0, 4 and 8 fall to the next branch, where (n + 1) % 4 gives seat
            // 1.
            if ((manager.countmatch % 4) != 0 && manager.countmatch != 0)
            {
                manager.turno = ((manager.countmatch % 4) + 1);
                manager.vincente = manager.turno;
            }
            else if ((manager.countmatch % 4) == 0)
            {
                manager.turno = ((manager.countmatch + 1) % 4);
                manager.vincente = manager.turno;
            }
            else if (manager.countmatch == 0)
            {
                manager.turno = 1;
                manager.vincente = 1;
            }
            else
            {
                manager.turno = ((manager.countmatch % 4) + 1);
                manager.vincente = manager.turno;
            }
            manager.numplayer = 4;
            manager.playertype[0] = 1;
            manager.playertype[1] = 2;
            manager.playertype[2] = 2;
            manager.playertype[3] = 2;
            manager.tipopartita = 0;
            // The prize is four times the local bet: actualbet 10 gives premiopartita 40.
            manager.premiopartita = (4 * manager.myplayer.GetComponent<playerbriscola>().actualbet);
            manager.posizionacarte();
            manager.gameinit = true;
            // This setup hides panelresult2, while the two-seat setup hides panelresult.
            manager.panelresult2.SetActive(false);
            robot.SetActive(true);
            pp4.SetActive(true);
        }
    }
}
