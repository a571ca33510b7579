/*
 * Starts a two-seat game on the manager reached through rte once exactly 40 cards are initialized,
 * then lays out the cards.
 */
using UnityEngine;

public class buttonnewgamebriscola : MonoBehaviour
{
    public gestionemazzocartebriscola manager;
    public RTM_Game_Example rte;
    public GameObject gestpartita;
    public GameObject piano;
    public GameObject gameover;

    private void Start()
    {

    }

    private void Update()
    {

    }

    private void OnClick()
    {
        // The manager is looked up on every click, so it follows rte's current manager.
        manager = rte.manager.GetComponent<gestionemazzocartebriscola>();
        if (gameover.activeSelf == true)
            gameover.SetActive(false);
        if (manager.inizializzate == 40)
        {
            // Seats 1 and 3 get type 1 while numplayer is 2; seats 2 and 4 do not play.
            manager.numplayer = 2;
            // turno is incremented from its current value rather than set to a fixed seat.
            manager.turno++;
            manager.playertype[0] = 1;
            manager.playertype[1] = 0;
            manager.playertype[2] = 1;
            manager.playertype[3] = 0;
            manager.posizionacarte();
        }
    }
}
