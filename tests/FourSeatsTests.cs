/*
 * Plays two four-seat matches against the computer, with seat 1 played by clicks and the other
 * seats left to the game. After each match it checks the result panel: points total 120 over all
 * 40 cards, seats are listed by descending points, the winner's row sits at height 4, and seat 1's
 * wins, losses and coins move by its rank. The panel is then closed so the second match starts
 * from the menu.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FourSeatsTests : SceneTest
{
    [Fact]
    public void AgainstTheComputerTheRankingAndThePrizesComeEveryMatch()
    {
        // The bet is set once before the loop, so both matches run at the stake that the coin
        // changes expected below go with.
        Run("click menu/panelbet/bet10");
        for (int match = 1; match <= 2; match++)
        {
            Run("click menu/panelplay/b4player");
            GameObject panel = Deck.panelresult4p;
            playerbriscola me = Player(1);
            // Totals are snapshotted before each match so the checks compare changes, since the
            // second match starts from the first match's totals.
            int vinte = me.vinte, perse = me.perse, monete = me.monete;
            Play(() => panel.activeSelf, 1);

            CheckWinner cw = panel.GetComponent<CheckWinner>();
            Assert.Equal(120, cw.tutti.Sum(p => p.punti));
            Assert.Equal(40, cw.tutti.Sum(p => p.carte));
            Assert.Equal(cw.tutti.Select(p => p.punti).OrderByDescending(p => p), cw.tutti.Select(p => p.punti));
            // Seat objects are named "Player" plus the seat, so for "Player3" the text from index
            // 6 is "3", which gives index 2.
            Assert.Equal(4f, cw.risultati4p[int.Parse(cw.tutti[0].name.Substring(6)) - 1].transform.position.y);
            Assert.Equal(int.Parse(cw.tutti[0].name.Substring(6)) - 1, Deck.checkmultimachwinner(1));
            // Rank 0 is the winner, since the list is sorted by descending points.
            int rank = System.Array.IndexOf(cw.tutti, me);
            Assert.Equal(vinte + (rank == 0 ? 1 : 0), me.vinte);
            Assert.Equal(perse + (rank == 0 ? 0 : 1), me.perse);
            // For example, rank 1 adds 8 coins, while rank 2 or 3 adds none.
            Assert.Equal(monete + (rank == 0 ? 32 : rank == 1 ? 8 : 0), me.monete);
            Run("click panelresult4p/ritorna", "wait 0.1");
            Assert.False(panel.activeSelf);
        }
    }
}
