/*
 * On click, hides any game-over panel. Then, only when manager.inizializzate is exactly 40, it
 * randomizes the table texture, positions the cards, resets the match, restarts the timer and
 * gives the first turn through SetTurn1, in that order.
 */
using UnityEngine;

public class buttonnewgame : MonoBehaviour
{
    public gestionemazzocarte manager;
    public GameObject gestpartita;
    public GameObject piano;
    public GameObject gameover;
    public gametimer gmt;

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
        if (manager.inizializzate == 40)
        {
            piano.GetComponent<setrndtextur>().RndTexture();
            manager.posizionacarte();
            gestpartita.GetComponent<gestorepartita>().resetpartita();
            gmt.SendMessage("InitTimer");
            gestpartita.GetComponent<gestorepartita>().SetTurn1();
        }
    }
}
