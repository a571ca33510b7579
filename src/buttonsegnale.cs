/*
 * Holds an index, a signal and an RTM_Game_Example reference; a click runs no code.
 */
using UnityEngine;

public class buttonsegnale : MonoBehaviour
{
    public int index;
    public RTM_Game_Example rtm;
    public int signal;

    private void Start()
    {

    }

    private void OnClick()
    {

    }
}
