// Every test gets a fresh scene of the start, as a person would: clicks, calls and waits.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test's constructor reloads the named scene with a fixed seed, so shuffles repeat from run
/// to run.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest(string scene = "scopa", int seed = 1)
    {
        Host.Load(scene, seed);
    }

    /// <summary>
    /// Looked up on each use, because a new match can replace the deck object.
    /// </summary>
    protected static gestionemazzocartebriscola Deck => GameObject.Find("carte-siciliane").GetComponent<gestionemazzocartebriscola>();

    protected static playerbriscola Player(int seat) => GameObject.Find("Player" + seat).GetComponent<playerbriscola>();

    /// <summary>
    /// Seats 1 to 4 map to the four hand arrays, and any other seat throws an out-of-range error.
    /// </summary>
    protected static GameObject[] Hand(int seat) => new[] { Deck.cartep1, Deck.cartep2, Deck.cartep3, Deck.cartep4 }[seat - 1];

    /// <summary>
    /// The output of all commands is returned as one string, in the order they ran.
    /// </summary>
    protected static string Run(params string[] commands)
    {
        var output = new StringWriter();
        foreach (string command in commands)
        {
            Host.Execute(command, output);
        }
        return output.ToString();
    }

    protected static string Button(GameObject card) => Host.Path(card) + "/Button-carta";

    // The people at these seats throw their first card on their turn; frames run until done.
    protected static void Play(Func<bool> done, params int[] people)
    {
        // Capped at 3000 rounds, so a stuck game fails the assert below instead of hanging.
        for (int i = 0; i < 3000 && !done(); i++)
        {
            gestionemazzocartebriscola gm = Deck;
            // A card is clicked only on a listed person's turn when the deck is not in its libero
            // state, and it is the first card left in the hand.
            GameObject card = people.Contains(gm.turno) && !gm.libero ? Hand(gm.turno).FirstOrDefault(c => c != null) : null;
            if (card != null)
            {
                Run("click " + Button(card));
            }
            // Up to 6 frames of 1/30 s each, about 0.2 s, stopping as soon as done is true.
            for (int f = 0; f < 6 && !done(); f++)
            {
                EngineLoop.Frame(1f / 30);
            }
        }
        Assert.True(done());
        Assert.Equal(0, EngineLoop.Errors);
    }
}
