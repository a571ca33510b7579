using UnityEngine;

// Solitario: i quattro re e il turno
public class gestorepartita : MonoBehaviour
{
    public GameObject[] GruppoRe = new GameObject[4];
    public int turno;

    public void resetpartita()
    {
        turno = 0;
    }

    public void SetTurn1()
    {
        turno = 1;
    }
}
