using System.Linq;
using UnityEngine;
using Xunit;

public class TwoSeatsTests : SceneTest
{
    public TwoSeatsTests() : base("scopa", 3)
    {
    }

    // A match's points: the most cards (but not 20), the most denari, the settebello, the better
    // primiera and each scopa.
    static int Points(playerbriscola a, playerbriscola b) => (a.carte > b.carte && a.carte != 20 ? 1 : 0)
        + (a.oro > b.oro ? 1 : 0) + a.settebello + (a.primiera > b.primiera ? 1 : 0) + a.scopa;

    [Fact]
    public void AMatchAgainstTheComputerThenTheTournamentsEnd()
    {
        Run("click menu/panelbet/bet5", "click menu/panelplay/b2player");
        gestionemazzocartebriscola gm = Deck;
        Assert.Equal(3, Hand(1).Count(c => c != null));
        Assert.Equal(3, Hand(3).Count(c => c != null));
        Assert.Equal(4, gm.bucket.Count(c => c != null));
        Assert.Contains("hand 1: ", Run("show"));

        // Out of turn, seat 3's card does nothing; a card of seat 1 goes to the table.
        Run("click " + Button(Hand(3)[0]));
        GameObject thrown = Hand(1)[0];
        Run("click " + Button(thrown), "click " + Button(Hand(1)[1]));
        Assert.Equal(1, gm.lanciate);
        Assert.Contains(thrown, gm.bucket);
        Run("wait 2", "click " + Button(thrown));
        Assert.Equal(2, gm.lanciate);

        GameObject panel = gm.panelresult2p;
        Play(() => panel.activeSelf, 1);
        playerbriscola p1 = Player(1), p3 = Player(3);
        Assert.Equal(40, p1.GetComponentsInChildren(typeof(carta), true).Length + p3.GetComponentsInChildren(typeof(carta), true).Length);
        string counts = $"{p1.carte} {p3.carte} {p1.oro} {p3.oro} {p1.settebello} {p3.settebello} {p1.primiera} {p3.primiera} {p1.scopa} {p3.scopa}";
        int first1 = Points(p1, p3), first3 = Points(p3, p1);
        Run("wait 0.5");
        string shown = Run("show");
        string[] names = { "carte", "denari", "settebello", "primiera", "scope" };
        Assert.Equal(counts, string.Join(" ", names.SelectMany(n => new[] { n + "1", n + "3" })
            .Select(n => panel.transform.GetComponentsInChildren(typeof(UILabel), true).Cast<UILabel>().Single(l => l.name == n).text)));
        Assert.Contains($"panelresult2p/totale1: {first1}\npanelresult2p/totale3: {first3}\n", shown);
        Assert.Contains($"panelresult2p/torneo1: {first1}\npanelresult2p/torneo3: {first3}\n", shown);

        // The next match, on a new deck, led by seat 3; this time it ends the tournament.
        Run("wait 0.2", "click panelresult2p/b1");
        Assert.NotSame(gm, Deck);
        Assert.Equal(3, Deck.turno);
        panel.GetComponent<Calcolatotale2P>().finepartita = 1;
        int before = p1.monete;
        Play(() => panel.activeSelf, 1);
        int second1 = Points(p1, p3), second3 = Points(p3, p1);
        shown = Run("wait 0.5", "show");
        Assert.Contains($"panelresult2p/totale1: {second1}\npanelresult2p/totale3: {second3}\n", shown);
        Assert.Contains($"panelresult2p/torneo1: {first1 + second1}\npanelresult2p/torneo3: {first3 + second3}\n", shown);
        Assert.True(p1.puntitorneo != p3.puntitorneo);
        int prize = p1.puntitorneo > p3.puntitorneo ? 8 : 2;
        Assert.Equal(before + prize, p1.monete);
        string board = prize == 8 ? "leaderboard_king_of_winning" : "leaderboard_king_of_the_losers";
        Assert.True(SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.scores.ContainsKey(board));
        Assert.StartsWith(p1.monete + "|", SA.Common.Pattern.Singleton<GooglePlaySavedGamesManager>.Instance.snapshots["statistiche"]);

        // The screen shows at once, before the new deck's Start.
        Assert.Contains("Player1: monete " + p1.monete, Run("click panelresult2p/b2", "show"));
        Assert.NotNull(GameObject.Find("menu"));
        Assert.False(panel.activeSelf);
    }

    // The tournament goes on while tied at 11 or more; at its end the winner is credited a win and
    // the loser a loss, each with one more match played.
    [Fact]
    public void ATieGoesOnAndTheEndCreditsEachSideOnce()
    {
        playerbriscola p1 = Player(1), p3 = Player(3);
        GameObject panel = null;
        // Plays a match out, then sets the tournament totals that its tally will reach.
        void Match(int torneo1, int torneo3)
        {
            panel = Deck.panelresult2p;
            Play(() => panel.activeSelf, 1);
            p1.puntitorneo = torneo1 - Points(p1, p3);
            p3.puntitorneo = torneo3 - Points(p3, p1);
            Run("wait 0.5");
        }

        Run("click menu/panelbet/bet5", "click menu/panelplay/b2player");
        Match(12, 12);
        Assert.True(panel.GetComponent<Calcolatotale2P>().b1.activeSelf);
        Assert.Equal(0, p1.numeropartite + p3.numeropartite);
        Run("wait 0.2", "click panelresult2p/b1");
        Match(20, 12);
        Assert.Equal((1, 0, 1), (p1.vinte, p1.perse, p1.numeropartite));
        Assert.Equal((0, 1, 1), (p3.vinte, p3.perse, p3.numeropartite));
        Run("click panelresult2p/b2", "wait 0.2", "click menu/panelplay/b2player");
        Match(12, 20);
        Assert.Equal((1, 1, 2), (p1.vinte, p1.perse, p1.numeropartite));
        Assert.Equal((1, 1, 2), (p3.vinte, p3.perse, p3.numeropartite));
    }
}
