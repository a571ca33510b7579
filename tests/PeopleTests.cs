/*
 * Plays whole games in which people at one device play every seat by clicks. One test uses two
 * seats and one uses four, each played until the result panel shows. A third starts an online
 * game, plays until four cards are thrown, then stops it and checks that the room was left.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PeopleTests : SceneTest
{
    [Fact]
    public void TwoPeopleOnOneDevicePlayEverySeat()
    {
        Run("click menu/panelbet/bet2", "click menu/panelplay/b2people");
        // In the two-seat game only seats 1 and 3 are played, so seat 2's hand is empty.
        Assert.Equal(new[] { 1, 0, 1, 0 }, Deck.playertype);
        Assert.Equal(3, Hand(3).Count(c => c != null));
        Assert.Null(Hand(2)[0]);
        GameObject panel = Deck.panelresult2p;
        Play(() => panel.activeSelf, 1, 3);
        // Every one of the 40 cards ends up counted for one of the two players.
        Assert.Equal(40, Player(1).carte + Player(3).carte);
    }

    [Fact]
    public void FourPeopleOnOneDevicePlayEverySeat()
    {
        Run("click menu/panelbet/bet2", "click menu/panelplay/b4people");
        GameObject panel = Deck.panelresult4p;
        Assert.Equal(3, Hand(4).Count(c => c != null));
        Play(() => panel.activeSelf, 1, 2, 3, 4);
        Assert.Equal(40, Enumerable.Range(1, 4).Sum(s => Player(s).carte));
    }

    [Fact]
    public void OnlineStartPlaysBothSeatsByClicksAndStopLeavesTheRoom()
    {
        Run("call carte-siciliane StartGame_2_Online");
        gestionemazzocartebriscola gm = Deck;
        Assert.Equal(3, gm.tipopartita);
        Assert.False(gm.panelmulti.activeSelf);
        // Seats 1 and 3 take turns, and play runs until four cards have been thrown.
        Play(() => gm.lanciate == 4, 1, 3);
        Run("call carte-siciliane StopGame");
        // Stopping leaves the online room exactly once.
        Assert.Equal(1, SA.Common.Pattern.Singleton<GooglePlayRTM>.Instance.roomsLeft);
        Assert.False(GameObject.Find("rte").GetComponent<RTM_Game_Example>().gameinit);
    }
}
