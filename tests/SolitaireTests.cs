/*
 * Loads the solitaire scene and checks a new deal: a turned card is face down again, cards are
 * reshuffled, the GruppoRe group holds cards 10 to 40, the turn is 1, and the table has a texture.
 * The timer then runs twice as fast while help is open. Closing help hides its panel and rewinds
 * its tween.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SolitaireTests : SceneTest
{
    /// <summary>
    /// The seed keeps its default of 1.
    /// </summary>
    public SolitaireTests() : base("solitario")
    {
    }

    [Fact]
    public void ADealShufflesAndTheTimerRunsTwiceAsFastWithHelpOpen()
    {
        gestionemazzocarte gm = GameObject.Find("mazzo").GetComponent<gestionemazzocarte>();
        cartasolitario[] before = gm.GetComponentsInChildren(typeof(cartasolitario), true).Cast<cartasolitario>().ToArray();
        string[] names = before.Select(c => c.name).ToArray();
        // One card is turned first so the check can see the new deal reset it to face down.
        before[3].giracarta();
        Run("click Button-nuova");
        Assert.Equal(0, before[3].scoperta);
        Assert.NotEqual(names, before.Select(c => c.name));
        gestorepartita partita = GameObject.Find("gestorepartita").GetComponent<gestorepartita>();
        Assert.Equal(new[] { "10", "20", "30", "40" }, partita.GruppoRe.Select(c => c.name));
        Assert.Equal(1, partita.turno);
        Assert.NotNull(GameObject.Find("piano").GetComponent<Renderer>().material.mainTexture);

        // Waiting 3.05 s passes the third second without reaching the fourth.
        Assert.Contains("Label-Timer: 00:00:03", Run("wait 3.05", "show"));
        Run("click Button-help", "wait 2");
        // With help open, 2 s add 4 timer seconds: 3 + 4 = 7.
        Assert.Contains("Label-Timer: 00:00:07", Run("show"));
        TweenPosition tween = GameObject.Find("panelhelp").GetComponent<TweenPosition>();
        Run("click Button-help");
        Assert.False(tween.gameObject.activeSelf);
        Assert.True(tween.enabled);
        Assert.Equal(tween.from, tween.transform.position);
        Assert.Equal(0, EngineLoop.Errors);
    }
}
