/*
 * Component with one public field that references a deck manager.
 */
using UnityEngine;

public class buttonStatistiche : MonoBehaviour
{
    public gestionemazzocartebriscola gm;
}
