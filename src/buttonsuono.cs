/*
 * Holds an index, a signal and references to rtm and ed; its click handler has an empty body.
 */
using UnityEngine;

public class buttonsuono : MonoBehaviour
{
    public int index;
    public RTM_Game_Example rtm;
    public emettidisturbo ed;
    public int signal;

    private void Start()
    {

    }

    private void Update()
    {

    }

    private void OnClick()
    {

    }
}
