using UnityEngine;

// Ogni carta del mazzo: valore, seme (0 = denari) e peso per la primiera
public class carta : MonoBehaviour
{
    public int valore;                                                  // Valore della carta, da 1 a 10
    public int seme;                                                    // Seme, da 0 a 3 (0 = denari)
    public int peso;                                                    // Peso della carta per la primiera
    public int scoperta;
    public int attiva;

    void Start()
    {
        // La carta si registra presso il mazzo che la contiene, se il mazzo non l'ha già contata
        gestionemazzocartebriscola gm = transform.parent.GetComponent<gestionemazzocartebriscola>();
        if (gm.inizializzate < gm.CountChild())
        {
            gm.AddInit();
        }
    }

    // Gira la carta
    public void giracarta()
    {
        scoperta = 1 - scoperta;
        transform.Rotate(0, 180, 0);
    }

    public int getvalore()
    {
        return valore;
    }

    public int getseme()
    {
        return seme;
    }

    public int getcode()
    {
        return seme * 10 + valore;
    }

    public GameObject GetChild(string name)
    {
        Component[] allTransforms = this.GetComponentsInChildren(typeof(Transform), true);
        foreach (Transform child in allTransforms)
        {
            if (child.gameObject.name == name)
            {
                return child.gameObject;
            }
        }
        return null;
    }
}
