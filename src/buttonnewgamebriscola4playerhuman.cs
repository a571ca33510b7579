/*
 * Starts a four-seat game with every seat of type 1 on the manager reached through rte, provided
 * exactly 40 cards are initialized, then hides the single-player panel.
 */
using UnityEngine;

public class buttonnewgamebriscola4playerhuman : MonoBehaviour
{
    public gestionemazzocartebriscola manager;
    public RTM_Game_Example rte;
    public GameObject gestpartita;
    public GameObject piano;
    public GameObject panel1p;
    public playerbriscola p1;
    public playerbriscola p2;
    public playerbriscola p3;
    public playerbriscola p4;

    private void Start()
    {

    }

    private void Update()
    {

    }

    public void OnClick()
    {
        manager = rte.manager.GetComponent<gestionemazzocartebriscola>();
        if (manager.inizializzate == 40)
        {
            manager.numplayer = 4;
            manager.turno = 1;
            manager.playertype[0] = 1;
            manager.playertype[1] = 1;
            manager.playertype[2] = 1;
            manager.playertype[3] = 1;
            // posizionacarte runs while tipopartita still holds its previous value and before the
            // four players are reset; tipopartita becomes 2 only afterwards.
            manager.posizionacarte();
            manager.tipopartita = 2;
            p1.ResetPlayer();
            p2.ResetPlayer();
            p3.ResetPlayer();
            p4.ResetPlayer();
            panel1p.SetActive(false);
        }
    }
}
