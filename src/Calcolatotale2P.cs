/*
 * Shows and applies the end-of-match score for a two-player game. Enabling the component makes
 * both players count their points and sets every label to "0". The next Update finds both card
 * labels still at "0", fills the labels from p1 and p2, adds this match's points to puntimatch and
 * puntitorneo, and advances gm.countmatch. It then either deals a new match through ResetCarte,
 * ResetPlayer, RimettiCarte and the crea message, or ends the tournament by paying coins,
 * submitting leaderboard scores and asking saved for a new snapshot. Disabling hides the follow-up
 * buttons b1 and b2.
 */
using UnityEngine;

public class Calcolatotale2P : MonoBehaviour
{
    public playerbriscola p1;
    public playerbriscola p2;
    public gestionemazzocartebriscola gm;
    public RTM_Game_Example rte;
    public SavedGamesExample saved;
    public UILabel cartep1;
    public UILabel cartep2;
    public UILabel denarip1;
    public UILabel denarip2;
    public UILabel settebellop1;
    public UILabel settebellop2;
    public UILabel primierap1;
    public UILabel primierap2;
    public UILabel scopap1;
    public UILabel scopap2;
    public UILabel totalep1;
    public UILabel totalep2;
    public UILabel totalepp1;
    public UILabel totalepp2;
    public GameObject b1;
    public GameObject b2;
    public AudioSource a1;
    public creacarte cre;
    /// <summary>
    /// Tournament total that ends play, checked against puntitorneo in Update; the extension rule
    /// there uses a fixed 11 rather than this field.
    /// </summary>
    public int finepartita;

    private void Start()
    {
    }

    private void OnEnable()
    {
        // gm is looked up again only when rte is assigned; otherwise the inspector value stays.
        if (rte != null)
            gm = rte.manager.GetComponent<gestionemazzocartebriscola>();
        // Contapunti must run before Update reads carte, oro, primiera, settebello and scopa from
        // the players.
        p1.Contapunti();
        p2.Contapunti();
        // Setting the card labels to "0" re-arms the one-shot scoring in Update.
        cartep1.text = totalepp2.text = totalepp1.text = settebellop1.text = denarip2.text = denarip1.text = cartep2.text = "0";
        totalep2.text = totalep1.text = scopap2.text = scopap1.text = primierap2.text = primierap1.text = settebellop2.text = "0";
    }

    private void OnDisable()
    {
        // Both buttons start hidden; Update shows b1 to continue or b2 when the tournament ends.
        b1.SetActive(false);
        b2.SetActive(false);
    }

    private void Update()
    {
        // The two "0" card labels signal that scoring has not yet run for this enable; once they
        // hold the counts the block is skipped, so points are added once per enable.
        if (cartep1.text == "0" && cartep2.text == "0")
        {
            cartep1.text = p1.carte.ToString();
            cartep2.text = p2.carte.ToString();
            denarip1.text = p1.oro.ToString();
            denarip2.text = p2.oro.ToString();
            primierap1.text = p1.primiera.ToString();
            primierap2.text = p2.primiera.ToString();
            settebellop1.text = p1.settebello.ToString();
            settebellop2.text = p2.settebello.ToString();
            scopap1.text = p1.scopa.ToString();
            scopap2.text = p2.scopa.ToString();
            // The match total starts from puntimatch, which ResetPlayer zeroes before each match,
            // and the tournament total from the stored puntitorneo.
            int puntip1 = p1.puntimatch;
            int puntip2 = p2.puntimatch;
            int torneop1 = p1.puntitorneo;
            int torneop2 = p2.puntitorneo;
            // Each category gives one point to the player strictly ahead, and a tie gives neither
            // player the point; a card count of exactly 20 earns nothing. Example with puntimatch
            // 0: p1 with carte 22, oro 6, settebello 1, primiera 80, scopa 2 against p2 with 18,
            // 4, 0, 70, 1 ends 6 to 1.
            if (p1.carte > p2.carte && p1.carte != 20)
            {
                puntip1++;
            }
            if (p2.carte > p1.carte && p2.carte != 20)
            {
                puntip2++;
            }
            if (p1.oro > p2.oro)
            {
                puntip1++;
            }
            if (p2.oro > p1.oro)
            {
                puntip2++;
            }
            // settebello is tested against 1 for each player on its own rather than compared
            // between them.
            if (p1.settebello == 1)
            {
                puntip1++;
            }
            if (p2.settebello == 1)
            {
                puntip2++;
            }
            if (p1.primiera > p2.primiera)
            {
                puntip1++;
            }
            if (p2.primiera > p1.primiera)
            {
                puntip2++;
            }
            // Each scopa adds one point, with no cap.
            puntip1 += p1.scopa;
            puntip2 += p2.scopa;
            // puntitorneo grows by this match's points.
            torneop1 += puntip1;
            torneop2 += puntip2;
            p1.puntimatch = puntip1;
            p2.puntimatch = puntip2;
            p1.puntitorneo = torneop1;
            p2.puntitorneo = torneop2;
            totalep1.text = puntip1.ToString();
            totalep2.text = puntip2.ToString();
            totalepp1.text = torneop1.ToString();
            totalepp2.text = torneop2.ToString();
            // countmatch, which the new-game buttons read to choose the opening seat, is advanced
            // before the branch, and briscola is cleared for the next deal.
            gm.countmatch++;
            gm.briscola = null;
            // Play goes on while both are under finepartita, or while both have at least 11 and
            // differ by one at most: with finepartita 11, 11 to 11 and 12 to 11 continue but 13 to
            // 11 ends.
            if ((torneop1 < finepartita && torneop2 < finepartita) || (torneop1 >= 11 && torneop2 >= 11 && Mathf.Abs(torneop2 - torneop1) <= 1))
            {
                // The continue path clears gameinit and giocofermo, shows b1 and resets both
                // players; crea is sent last so the new deal is built after those resets.
                gm.gameinit = false;
                b1.SetActive(true);
                gm.giocofermo = false;
                p1.ResetCarte();
                p2.ResetCarte();
                p1.ResetPlayer();
                p2.ResetPlayer();
                p1.RimettiCarte();
                p2.RimettiCarte();
                cre.SendMessage("crea");
            }
            else
            {
                // Equal totals, possible only with finepartita under 11, award nothing and keep
                // countmatch, but the snapshot is still saved.
                b2.SetActive(true);
                if (torneop1 > torneop2)
                {
                    p1.numeropartite++;
                    p2.numeropartite++;
                    p1.vinte++;
                    // The prize is split with integer arithmetic: premiopartita 50 gives 40 to the
                    // winner and 10 to the loser, while 7 gives 5 and 1 and the remainder is lost.
                    p1.monete += gm.premiopartita * 80 / 100;
                    p2.perse++;
                    p2.monete += gm.premiopartita * 20 / 100;
                    // Scores are read from gm.myplayer's record rather than from p1.
                    SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_king_of_winning", gm.myplayer.GetComponent<playerbriscola>().vinte);
                    SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_the_richest", gm.myplayer.GetComponent<playerbriscola>().monete);
                    // countmatch goes back to 0 only when one player has won.
                    gm.countmatch = 0;
                }
                else if (torneop1 < torneop2)
                {
                    p1.numeropartite++;
                    p2.numeropartite++;
                    p1.monete += gm.premiopartita * 20 / 100;
                    p1.perse++;
                    p2.monete += gm.premiopartita * 80 / 100;
                    p2.vinte++;
                    // In this branch only the losses count is submitted.
                    SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.SubmitScore("leaderboard_king_of_the_losers", gm.myplayer.GetComponent<playerbriscola>().perse);
                    gm.countmatch = 0;
                }
                // A snapshot is requested on every ending, after the counters above have changed.
                saved.SendMessage("CreateNewSnapshot");
            }
        }
    }
}
