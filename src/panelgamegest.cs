/*
 * Component that holds a single field referencing a deck manager.
 */
using UnityEngine;

public class panelgamegest : MonoBehaviour
{
    public gestionemazzocartebriscola gm;
}
