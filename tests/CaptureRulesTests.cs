/*
 * The constructor clicks bet2, and xUnit runs it anew for every test. Arrange then writes a
 * position straight into the deck manager: the turn, the table slots and the hands. Throw clicks
 * seat 1's single card, waits, and returns Cards, the sorted names of everything seat 1 has
 * captured, so each expected string is a capture set.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The capture rules of gestionemazzocartebriscola.checkpresa, played with the clicks of seat 1, and
// the robot's choice of a card.
public class CaptureRulesTests : SceneTest
{
    /// <summary>
    /// Indexed by carta.seme, so a name such as 7 spade finds the card with valore 7 and seme 3.
    /// </summary>
    static readonly string[] semi = { "denari", "coppe", "bastoni", "spade" };

    internal static GameObject Card(string name)
    {
        string[] parts = name.Split(' ');
        return Deck.GetComponentsInChildren(typeof(carta), true).Cast<carta>()
            .First(c => c.valore == int.Parse(parts[0]) && semi[c.seme] == parts[1]).gameObject;
    }

    /// <summary>
    /// Captured cards stay under the seat from one throw to the next, so a second Throw in the same
    /// test also returns the earlier captures.
    /// </summary>
    internal static string Cards(int seat) => string.Join(", ", Player(seat).GetComponentsInChildren(typeof(carta), true)
        .Select(c => Host.Card(c.gameObject)).OrderBy(c => c));

    // Lays the table, gives the hand to the seat whose turn it is, and lets it play.
    internal static void Arrange(int seat, string[] hand, params string[] table)
    {
        gestionemazzocartebriscola gm = Deck;
        gm.turno = seat;
        // A fresh 10-slot table drops whatever the previous throw left. The other seats get three
        // empty slots, so only the seat to move holds cards.
        gm.bucket = new GameObject[10];
        for (int i = 0; i < table.Length; i++)
        {
            gm.bucket[i] = Card(table[i]);
        }
        GameObject[] cards = hand.Select(Card).ToArray();
        gm.cartep1 = seat == 1 ? cards : new GameObject[3];
        gm.cartep2 = seat == 2 ? cards : new GameObject[3];
        gm.cartep3 = seat == 3 ? cards : new GameObject[3];
        gm.cartep4 = seat == 4 ? cards : new GameObject[3];
    }

    static string Throw(string card, params string[] table)
    {
        Arrange(1, new[] { card }, table);
        // Any error logged during the throw fails the test before the captures are read.
        Run("click " + Button(Card(card)), "wait 1.5");
        Assert.Equal(0, EngineLoop.Errors);
        return Cards(1);
    }

    public CaptureRulesTests()
    {
        Run("click menu/panelbet/bet2");
    }

    static void People()
    {
        Run("click menu/panelplay/b2people");
    }

    [Fact]
    public void AnEqualCardIsTakenBeforeAnySumAndDenariArePreferred()
    {
        People();
        // 7 spade could take 7 coppe, 7 denari, or 3 plus 4. It takes only 7 denari, which leaves
        // 7 coppe, 3 bastoni and 4 spade: the three cards counted next.
        Assert.Equal("7 denari, 7 spade", Throw("7 spade", "7 coppe", "3 bastoni", "4 spade", "7 denari"));
        Assert.Equal(3, Deck.bucket.Count(c => c != null));
    }

    [Fact]
    public void SumsOfTwoAndOfThreeCards()
    {
        People();
        Assert.Equal("3 spade, 5 bastoni, 8 coppe", Throw("8 coppe", "2 coppe", "5 bastoni", "3 spade"));
        // The earlier capture is still listed. The new one is 1 + 2 + 4 = 7, which leaves 9 coppe
        // on the table.
        Assert.Equal("1 coppe, 2 bastoni, 3 spade, 4 spade, 5 bastoni, 7 denari, 8 coppe",
            Throw("7 denari", "1 coppe", "2 bastoni", "4 spade", "9 coppe"));
        Assert.Equal(new[] { Card("9 coppe") }, Deck.bucket.Where(c => c != null));
        // Triples whose first two cards are not side by side among the lower cards: of four, and
        // of five.
        Throw("10 spade", "1 bastoni", "8 bastoni", "4 coppe", "5 denari");
        // No pair on the table makes 10, so the triple 1 + 4 + 5 is taken and 8 bastoni stays.
        Assert.Equal(new[] { Card("8 bastoni") }, Deck.bucket.Where(c => c != null));
        Throw("10 bastoni", "1 spade", "6 bastoni", "2 spade", "5 spade", "7 spade");
        // No pair makes 10 here either, so 1 + 2 + 7 is taken, and 6 bastoni and 5 spade stay in
        // slot order.
        Assert.Equal(new[] { Card("6 bastoni"), Card("5 spade") }, Deck.bucket.Where(c => c != null));
    }

    [Fact]
    public void ASweepScoresButNotOnTheLastThrow()
    {
        People();
        Throw("7 spade", "3 coppe", "4 bastoni");
        Assert.Equal(1, Player(1).scopa);
        // The sweep also sets the deck's AudioSource clip to eng[0].
        Assert.Same(Deck.eng[0], Deck.GetComponent<AudioSource>().clip);
        // With 35 cards thrown, 9 coppe still clears the table by 5 + 4, yet the sweep count stays
        // at 1.
        Deck.lanciate = 35;
        Throw("9 coppe", "5 denari", "4 spade");
        Assert.Equal(1, Player(1).scopa);
    }

    [Fact]
    public void TheLastCapturerTakesWhatIsLeft()
    {
        People();
        gestionemazzocartebriscola gm = Deck;
        gm.uscite = 40;
        gm.lanciate = 35;
        gm.possedutep1 = 1;
        gm.possedutep3 = 0;
        gm.ultimamano = 3;
        // 2 spade matches nothing, and no sum on the table makes 2. So the thrown card and both
        // table cards end up with seat 3, the seat set in ultimamano.
        Throw("2 spade", "9 coppe", "8 bastoni");
        Assert.Equal("2 spade, 8 bastoni, 9 coppe", Cards(3));
        Run("wait 2");
        // The 2-seat result panel is active two seconds later.
        Assert.True(gm.panelresult2p.activeSelf);
    }

    [Fact]
    public void TheRobotThrowsACardThatCapturesOrAnyOfItsThree()
    {
        // Seats 2, 3 and 4 of a 4-seat game.
        Run("click menu/panelplay/b4player");
        for (int seat = 2; seat <= 4; seat++)
        {
            string seme = semi[seat - 1], other = semi[seat - 2];
            // Of 4, 9 and 5 of the seat's own suit, only 5 = 2 + 3 captures. The seat must throw
            // it and take both table cards.
            Arrange(seat, new[] { "4 " + seme, "9 " + seme, "5 " + seme }, "2 " + other, "3 " + other);
            Run("wait 1.5");
            Assert.Equal($"2 {other}, 3 {other}, 5 {seme}", Cards(seat));
        }
        // With no capture, any of the three cards.
        var slots = new System.Collections.Generic.HashSet<int>();
        for (int i = 0; i < 12; i++)
        {
            Arrange(3, new[] { "1 spade", "2 spade", "3 spade" }, "10 coppe");
            Run("wait 1");
            // None of 1, 2 or 3 spade can make 10, so the slot left empty shows which card the
            // robot threw. All three slots must turn up in 12 tries.
            slots.Add(System.Array.IndexOf(Deck.cartep3, null));
        }
        Assert.Equal(new[] { 0, 1, 2 }, slots.OrderBy(s => s));
        Assert.Equal(0, EngineLoop.Errors);
    }
}
