using UnityEngine;

// Minigioco: mostra una carta scelta a caso
public class SelectMiniGameCards : MonoBehaviour
{
    public GameObject[] carte;
    public int index;

    public void SwitchCarta()
    {
        carte[index].SetActive(false);
    }

    public void generacarta()
    {
        index = Random.Range(0, carte.Length);
        carte[index].SetActive(true);
    }
}
