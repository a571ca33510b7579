using UnityEngine;

// Sul bottone di ogni carta: il lancio della carta da parte di una persona
public class lanciacartabriscola : MonoBehaviour
{
    public bool lanciata;                                               // La carta è già stata lanciata

    void OnClick()
    {
        GameObject carta = transform.parent.gameObject;
        gestionemazzocartebriscola mazzocarte = carta.transform.parent.GetComponent<gestionemazzocartebriscola>();
        // Si lancia solo a tavolo libero, una carta della mano del player di turno, se è una persona
        if (mazzocarte == null || mazzocarte.libero || lanciata || mazzocarte.turno < 1 || mazzocarte.turno > 4 || mazzocarte.playertype[mazzocarte.turno - 1] != 1)
        {
            return;
        }
        GameObject[][] mani = { mazzocarte.cartep1, mazzocarte.cartep2, mazzocarte.cartep3, mazzocarte.cartep4 };
        GameObject[] mano = mani[mazzocarte.turno - 1];
        int slot = System.Array.IndexOf(mano, carta);
        if (slot == -1)
        {
            return;
        }

        mazzocarte.lanciate++;                                          // Contatore delle carte lanciate
        if (mazzocarte.turno == 1)
        {
            mazzocarte.possedutep1--;
        }
        else if (mazzocarte.turno == 2)
        {
            mazzocarte.possedutep2--;
        }
        else if (mazzocarte.turno == 3)
        {
            mazzocarte.possedutep3--;
        }
        else
        {
            mazzocarte.possedutep4--;
        }
        Transform dest = mazzocarte.findTarget().transform;             // Destinazione della carta sul tavolo
        movetotargetbriscola mt = carta.GetComponent<movetotargetbriscola>();
        mt.target = dest;
        mazzocarte.bucket[System.Array.IndexOf(mazzocarte.briscolapos, dest.gameObject)] = carta;
        mt.movenabled = true;
        mt.checkpresa = true;
        GetComponent<makerndsound>().EmitRndSound();

        mazzocarte.lastdropped = carta;                                 // Memorizzo l'ultima carta lanciata
        if (carta.GetComponent<carta>().scoperta == 1)
        {
            carta.GetComponent<carta>().giracarta();
        }
        mano[slot] = null;                                              // Rimuovo la carta dalla mano
        lanciata = true;
        mazzocarte.libero = true;
    }
}
