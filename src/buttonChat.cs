/*
 * Opens or closes the chat panel on each click, depending on whether it is active at that moment.
 */
using UnityEngine;

public class buttonChat : MonoBehaviour
{
    public GameObject panelchat;
    public gestionemazzocartebriscola gm;

    private void Start()
    {
    }

    private void OnClick()
    {
        if (panelchat.activeSelf == true)
            panelchat.SetActive(false);
        else
            panelchat.SetActive(true);
    }
}
