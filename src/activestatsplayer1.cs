/*
 * Each frame copies the wins, losses, draws and coins of gm.myplayer's playerbriscola into four
 * labels.
 */
using UnityEngine;

public class activestatsplayer1 : MonoBehaviour
{
    public gestionemazzocartebriscola gm;
    public RTM_Game_Example rte;
    public UILabel lvinte;
    public UILabel lperse;
    public UILabel lpareggiate;
    public UILabel lmonete;
    public playerbriscola player;

    private void Start()
    {

    }

    private void Update()
    {
        // gm is read from rte.mazzocarte every frame, so the labels follow the current manager and
        // stay unchanged while it is null.
        gm = rte.mazzocarte;
        if (gm != null)
        {
            player = gm.myplayer.GetComponent<playerbriscola>();
            lvinte.text = player.vinte.ToString();
            lperse.text = player.perse.ToString();
            lpareggiate.text = player.pareggiate.ToString();
            lmonete.text = player.monete.ToString();
        }
    }
}
