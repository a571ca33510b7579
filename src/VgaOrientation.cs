/*
 * Holds a deck reference and a maked flag, set through SetMaked.
 */
using UnityEngine;

public class VgaOrientation : MonoBehaviour
{
    public gestionemazzocartebriscola gm;
    public bool maked;

    public void SetMaked(bool valore)
    {
        maked = valore;
    }
}
