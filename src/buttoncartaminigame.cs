/*
 * Handles one guess in a card-matching minigame by comparing the button's parent card with the
 * card smgc currently shows. A match earns the local player one coin, moves smgc to a new card and
 * spawns spanobj here; a miss costs one coin and spawns spanobj2.
 */
using UnityEngine;

public class buttoncartaminigame : MonoBehaviour
{
    public creacarte crc;
    public SelectMiniGameCards smgc;
    public gestionemazzocartebriscola gm;
    public int x;
    public int y;
    public GameObject spanobj;
    public GameObject spanobj2;
    public GameObject nuovo;

    private void Start()
    {

    }

    private void Update()
    {

    }

    private void OnEnable()
    {
        // gm is taken from crc.dest on each enable, so crc.dest must be set before the first
        // click.
        gm = crc.dest.GetComponent<gestionemazzocartebriscola>();
    }

    private void OnClick()
    {
        // Both object names are parsed as integers, and int.Parse throws if either is not numeric.
        x = int.Parse(smgc.carte[smgc.index].name);
        y = int.Parse(transform.parent.gameObject.GetComponent<cartagame>().name);
        if (x == y)
        {
            gm.myplayer.GetComponent<playerbriscola>().monete++;
            smgc.SwitchCarta();
            smgc.generacarta();
            nuovo = Instantiate(spanobj, transform.position, transform.rotation);
            nuovo.SetActive(true);
        }
        else
        {
            gm.myplayer.GetComponent<playerbriscola>().monete--;
            nuovo = Instantiate(spanobj2, transform.position, transform.rotation);
            nuovo.SetActive(true);
        }
    }
}
