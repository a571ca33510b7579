using UnityEngine;

public class buttonnewgamebriscola : MonoBehaviour
{
    public gestionemazzocartebriscola manager;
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
        if (gameover.activeSelf == true)
            gameover.SetActive(false);
        // This needs exactly 40 initialized cards.
        if (manager.inizializzate == 40)
        {
            // All four seats get type 1 while numplayer is 2.
            manager.numplayer = 2;
            // turno advances by one from its previous value.
            manager.turno++;
            manager.playertype[0] = 1;
            manager.playertype[1] = 1;
            manager.playertype[2] = 1;
            manager.playertype[3] = 1;
            manager.posizionacarte();
        }
    }
}
