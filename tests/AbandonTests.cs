/*
 * Starts a 2-seat match after clicking bet5 and plays it until a card is captured, then checks the
 * two ways to stop it. StopGame takes the bet (100 coins become 95) and counts a loss.
 * StopNormalGame does neither. Both put the captured cards back in the deck.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AbandonTests : SceneTest
{
    /// <summary>
    /// Counts the carta components under the holders of seats 1 and 3, including inactive ones.
    /// </summary>
    int Captured() => Player(1).GetComponentsInChildren(typeof(carta), true).Length + Player(3).GetComponentsInChildren(typeof(carta), true).Length;

    // A 2-seat match, played until some cards are captured.
    void StartAndCapture()
    {
        Run("click menu/panelbet/bet5", "click menu/panelplay/b2player");
        Play(() => Captured() > 0, 1);
    }

    [Fact]
    public void StopGameCountsALossTakesTheBetAndPutsTheCardsBack()
    {
        StartAndCapture();
        Run("call carte-siciliane StopGame");
        Assert.Equal(95, Player(1).monete);
        Assert.Equal(1, Player(1).perse);
        Assert.Equal(0, Captured());
        Assert.Equal(40, Deck.CountChild());
        Assert.Equal(10, Deck.bucket.Length);
        Assert.False(Deck.gameinit);
    }

    [Fact]
    public void StopNormalGameStopsWithoutALoss()
    {
        StartAndCapture();
        Run("call carte-siciliane StopNormalGame");
        Assert.Equal(100, Player(1).monete);
        Assert.Equal(0, Player(1).perse);
        Assert.Equal(0, Captured());
        Assert.Equal(10, Deck.bucket.Length);
        Assert.Equal(-1, Deck.tipopartita);
    }
}
