/*
 * Drives the start screen by clicks and checks what each control changes. The tests cover the
 * minigame's coin tally, the statistics after a stopped game, the language of the rules text and
 * of the sweep voice, link clicks printed to the console, and the help and chat panels opening and
 * closing.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void TheMinigameGainsACoinOnAMatchAndLosesOneOnAMiss()
    {
        Run("click menu/panelbet/bet2", "click menu/panelplay/unogiocatore");
        Assert.Null(GameObject.Find("menu"));
        SelectMiniGameCards smgc = GameObject.Find("panelminigame/mostra").GetComponent<SelectMiniGameCards>();
        // The 22-character prefix "panelminigame/mostra: " is cut off, which leaves the name of
        // the card shown, so the matching choice can be clicked.
        string shown = Run("show").Split('\n').Single(l => l.StartsWith("panelminigame/mostra: ")).Substring(22);
        Run("click panelminigame/scelta/" + shown + "/Button");
        // The starting coins are 100, so a right guess gives 101 and the miss below brings them
        // back to 100.
        Assert.Equal(101, Player(1).monete);
        Assert.True(smgc.carte[smgc.index].activeSelf);
        Assert.Equal(1, smgc.carte.Count(c => c.activeSelf));
        // Exactly one card is active, so any inactive card is a wrong guess.
        string wrong = smgc.carte.First(c => !c.activeSelf).name;
        Run("click panelminigame/scelta/" + wrong + "/Button");
        Assert.Equal(100, Player(1).monete);
    }

    [Fact]
    public void TheStatisticsFollowTheLocalPlayerAndTheGamePanelShowsItsSeat()
    {
        Run("click menu/panelbet/bet5", "click menu/panelplay/b2player", "wait 0.1");
        Assert.True(GameObject.Find("panelgame/pp2/statistiche1").activeSelf);
        Assert.Null(GameObject.Find("panelgame/pp2/statistiche2"));
        // Stopping mid-game counts as a loss, and the stake of 5 comes off the starting 100,
        // giving 95.
        Run("call carte-siciliane StopGame", "wait 0.1");
        string shown = Run("show");
        Assert.Contains("stats/perse: 1", shown);
        Assert.Contains("stats/monete: 95", shown);
    }

    [Fact]
    public void TheLanguageChangesTheRulesAndTheSweepsVoice()
    {
        Assert.Contains("regole/testo: Take the card", Run("show"));
        Run("click Italian");
        Assert.Equal("Italian", Localization.language);
        // The last line starting with "regole" is read, so the check still holds if more than one
        // such line is printed.
        Assert.StartsWith("regole/testo: Si prende", Run("show").Split('\n').Last(l => l.StartsWith("regole")));
        Run("click menu/panelbet/bet2", "click menu/panelplay/b2people");
        // Seat 1 gets only the 7 and the table gets a 3 and a 4. Since 3 + 4 = 7, throwing it
        // takes both cards and empties the table, and the wait lets the voice clip be set.
        CaptureRulesTests.Arrange(1, new[] { "7 spade" }, "3 coppe", "4 bastoni");
        Run("click carte-siciliane/" + CaptureRulesTests.Card("7 spade").name + "/Button-carta", "wait 1.5");
        Assert.Same(Deck.ita[0], Deck.GetComponent<AudioSource>().clip);
        Run("click English");
        Assert.Contains("regole/testo: Take the card", Run("show"));
    }

    [Fact]
    public void LinksOpenAndTheForwardingButtonsPassTheClickOn()
    {
        // Output is sent to a writer so the printed link lines can be compared. The finally block
        // restores it, so later tests still print to the console.
        TextWriter console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            // Five clicks give four lines after 1.5 s, because "chiama" first opens the chat panel
            // and its line comes only after another 0.5 s.
            Run("click url-store", "click condividi", "click classifica", "click vota", "click chiama", "wait 1.5");
            Assert.Equal("OpenURL https://example.com/store|OpenURL https://example.com|OpenURL https://example.com/classifica|OpenURL https://example.com/store|",
                printed.ToString().Replace(Environment.NewLine, "|"));
            Assert.True(GameObject.Find("panelchat").activeSelf);
            Run("wait 0.5");
            Assert.EndsWith("OpenURL https://example.com/accedi", printed.ToString().Trim());
        }
        finally
        {
            Console.SetOut(console);
        }
    }

    [Fact]
    public void HelpAndChatOpenAndCloseTheirPanels()
    {
        // One click each opens both panels, the second clicks close them, and the wait lets the
        // closing finish before "show".
        Assert.Contains("open: panelhelp, panelchat" + Environment.NewLine, Run("click help", "click chat", "show"));
        Assert.True(GameObject.Find("help").GetComponent<buttonhelp>().helpactive);
        Assert.Contains("open: " + Environment.NewLine, Run("click help", "click chat", "wait 0.5", "show"));
        // Closing rewinds the tween, which plays when help opens again.
        TweenPosition tween = GameObject.Find("help").GetComponent<buttonhelp>().target;
        Assert.Equal(tween.from, tween.transform.position);
        Run("click help", "wait 1.5");
        Assert.Equal(tween.to, tween.transform.position);
        // The tween disables itself when it reaches its end.
        Assert.False(tween.enabled);
    }
}
