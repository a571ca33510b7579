/*
 * Calls the public entry points of the deck and the scene directly, as online play would. The
 * tests copy one deck's order to another, rebuild the cards, start an online game, show a signal,
 * stop a game and move a player marker. Each test checks the resulting state, and most also check
 * that no engine errors were logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The public calls that online play would make.
public class OnlineCallsTests : SceneTest
{
    /// <summary>
    /// Reads the children named 1 to 40 and joins the card text of each, so the string changes
    /// whenever the deal order does.
    /// </summary>
    static string Order(gestionemazzocartebriscola gm) => string.Join(",", Enumerable.Range(1, 40).Select(i => Host.Card(gm.GetChild(i.ToString()))));

    [Fact]
    public void ASecondDeckTakesTheOrderOfTheFirst()
    {
        Run("click menu/panelbet/bet2", "click menu/panelplay/b2people");
        string names = Deck.elencocarte();
        string order = Order(Deck);
        // Recreating the cards shuffles them again, so the order must differ until the saved names
        // are applied.
        Run("call creacarte crea", "wait 0.1");
        Assert.NotEqual(order, Order(Deck));
        Deck.rematchcarte(names);
        Assert.Equal(order, Order(Deck));
    }

    [Fact]
    public void RigeneracarteRebuildsTheCardsFromTheCopies()
    {
        GameObject old = Deck.GetChild("17");
        Deck.rigeneracarte();
        // A destroyed object compares equal to null, so the old reference shows that the card was
        // replaced.
        Assert.True(old == null);
        Assert.Equal(40, Deck.CountChild());
        Assert.True(Deck.GetChild("17").GetComponent<carta>().enabled);
        Run("wait 0.2", "call carte-siciliane StartGame_2_Online", "wait 0.1");
        Assert.Equal(4, Deck.bucket.Count(c => c != null));
        Assert.Equal(3, Hand(1).Count(c => c != null));
        Assert.Equal(3, Hand(3).Count(c => c != null));
        Assert.Equal(0, EngineLoop.Errors);
    }

    [Fact]
    public void ASignalTheGameStoppedAndAFollower()
    {
        emettidisturbo ed = GameObject.Find("disturbo").GetComponent<emettidisturbo>();
        ed.showsegnale(0);
        Assert.Same(Deck, ed.gm);
        Assert.True(ed.GetChild("segnale(Clone)").activeSelf);

        Run("click menu/panelbet/bet2", "click menu/panelplay/b2player", "wait 0.1");
        // Enabling this component stops the game and hides the open result panel within one frame.
        GameObject.Find("gamefermo").GetComponent<gamefermo>().enabled = true;
        Deck.panelresult4p.SetActive(true);
        Run("wait 0.1");
        Assert.False(Deck.gameinit);
        Assert.False(Deck.panelresult4p.activeSelf);

        GameObject.Find("Player1").transform.position = new Vector3(3, 4, 0);
        Run("wait 0.1");
        // The marker follows Player1 at 7.5 above it: 4 + 7.5 = 11.5.
        Assert.Equal(new Vector3(3, 11.5f, 0), GameObject.Find("segnaposto").transform.position);
        Assert.Equal(0, EngineLoop.Errors);
    }
}
