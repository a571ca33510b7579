using UnityEngine;

// Su ogni player: le statistiche e il conteggio delle carte prese (le carte figlie del player)
public class playerbriscola : MonoBehaviour
{
    public int punti, numeropartite, vinte, perse, pareggiate, monete, actualbet, scopa, carte, oro, primiera, settebello, puntimatch, puntitorneo;
    public gestionemazzocartebriscola gm;
    // Punti di ogni valore: asso 11, tre 10, re 4, cavallo 3, fante 2, le altre 0
    static readonly int[] puntivalore = { 0, 11, 0, 10, 0, 0, 0, 0, 2, 3, 4 };

    public void Contapunti()
    {
        int[] migliorpeso = new int[4];
        carte = 0;
        oro = 0;
        settebello = 0;
        punti = 0;
        foreach (carta c in GetComponentsInChildren(typeof(carta), true))
        {
            carte++;
            if (c.seme == 0)
            {
                oro++;
                if (c.valore == 7)
                {
                    settebello = 1;
                }
            }
            if (c.peso > migliorpeso[c.seme])
            {
                migliorpeso[c.seme] = c.peso;
            }
            punti += puntivalore[c.valore];
        }
        primiera = migliorpeso[0] + migliorpeso[1] + migliorpeso[2] + migliorpeso[3];
    }

    public void ResetPlayer()
    {
        punti = 0;
        carte = 0;
        oro = 0;
        primiera = 0;
        settebello = 0;
        scopa = 0;
        puntimatch = 0;
    }

    // Le carte prese si fermano e tornano scoperte
    public void ResetCarte()
    {
        foreach (carta c in GetComponentsInChildren(typeof(carta), true))
        {
            c.GetComponent<movetotargetbriscola>().movenabled = false;
            c.GetComponent<movetotargetbriscola>().presa = false;
            if (c.scoperta == 0)
            {
                c.giracarta();
            }
        }
    }

    // Le carte prese tornano nel mazzo
    public void RimettiCarte()
    {
        foreach (carta c in GetComponentsInChildren(typeof(carta), true))
        {
            c.transform.parent = gm.transform;
            c.transform.position = gm.transform.position;
        }
    }
}
