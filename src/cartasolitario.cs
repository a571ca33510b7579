using UnityEngine;

// Ogni carta del solitario
public class cartasolitario : MonoBehaviour
{
    public int scoperta;
    public int attiva;

    void Start()
    {
        // La carta si registra presso il mazzo che la contiene
        transform.parent.GetComponent<gestionemazzocarte>().AddInit();
    }

    // Gira la carta
    public void giracarta()
    {
        scoperta = 1 - scoperta;
        transform.Rotate(0, 180, 0);
    }
}
