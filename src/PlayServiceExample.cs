/*
 * Component that holds a single field referencing a deck manager.
 */
using UnityEngine;

public class PlayServiceExample : MonoBehaviour
{
    public gestionemazzocartebriscola gm;
}
