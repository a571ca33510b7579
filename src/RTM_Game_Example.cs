using UnityEngine;

// Gioco online: tiene il mazzo in uso, assegnato da creacarte
public class RTM_Game_Example : MonoBehaviour
{
    public GameObject manager;
    public gestionemazzocartebriscola mazzocarte;
    public bool gameinit;
}
