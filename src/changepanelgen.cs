/*
 * On click, records this button's bet as the local player's actualbet, then hides panelout and
 * shows panelin.
 */
using UnityEngine;

// Bottoni della puntata e dei pannelli
public class changepanelgen : MonoBehaviour
{
    public gestionemazzocartebriscola gm;
    public int bet;
    public GameObject panelout;
    public GameObject panelin;

    void OnClick()
    {
        gm.myplayer.GetComponent<playerbriscola>().actualbet = bet;
        panelout.SetActive(false);
        panelin.SetActive(true);
    }
}
