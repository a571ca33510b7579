/*
 * Packs the local player's monete, vinte, perse, pareggiate and numeropartite into one
 * '|'-separated string and saves it as the "statistiche" snapshot.
 */
using UnityEngine;
using SA.Common.Pattern;

// Salva le statistiche del player locale nei giochi salvati
public class SavedGamesExample : MonoBehaviour
{
    public gestionemazzocartebriscola gm;

    public void CreateNewSnapshot()
    {
        playerbriscola p = gm.myplayer.GetComponent<playerbriscola>();
        string dati = p.monete + "|" + p.vinte + "|" + p.perse + "|" + p.pareggiate + "|" + p.numeropartite;
        Singleton<GooglePlaySavedGamesManager>.Instance.CreateNewSnapshot("statistiche", dati);
    }
}
