using System.Linq;
using UnityEngine;
using Xunit;

public class TwoSeatsTests : SceneTest
{
    public TwoSeatsTests() : base("scopa", 3)
    {
    }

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
        Run("wait 0.5");
        string shown = Run("show");
        string[] names = { "carte", "denari", "settebello", "primiera", "scope" };
        Assert.Equal(counts, string.Join(" ", names.SelectMany(n => new[] { n + "1", n + "3" })
            .Select(n => panel.transform.GetComponentsInChildren(typeof(UILabel), true).Cast<UILabel>().Single(l => l.name == n).text)));
        Assert.Contains("panelresult2p/torneo1: " + p1.puntitorneo, shown);
        Assert.Contains("panelresult2p/torneo3: " + p3.puntitorneo, shown);

        // The next match, on a new deck, led by seat 3; this time it ends the tournament.
        Run("wait 0.2", "click panelresult2p/b1");
        Assert.NotSame(gm, Deck);
        Assert.Equal(3, Deck.turno);
        panel.GetComponent<Calcolatotale2P>().finepartita = 1;
        int before = p1.monete;
        Play(() => panel.activeSelf, 1);
        Run("wait 0.5");
        Assert.True(p1.puntitorneo != p3.puntitorneo);
        int prize = p1.puntitorneo > p3.puntitorneo ? 8 : 2;
        Assert.Equal(before + prize, p1.monete);
        string board = prize == 8 ? "leaderboard_king_of_winning" : "leaderboard_king_of_the_losers";
        Assert.True(SA.Common.Pattern.Singleton<GooglePlayManager>.Instance.scores.ContainsKey(board));
        Assert.StartsWith(p1.monete + "|", SA.Common.Pattern.Singleton<GooglePlaySavedGamesManager>.Instance.snapshots["statistiche"]);

        Run("click panelresult2p/b2");
        Assert.NotNull(GameObject.Find("menu"));
        Assert.False(panel.activeSelf);
    }
}
