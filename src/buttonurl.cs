/*
 * Opens appurl with Application.OpenURL when the button is clicked.
 */
using UnityEngine;

public class buttonurl : MonoBehaviour
{
    public string appurl;

    private void Start()
    {

    }

    private void Update()
    {

    }

    private void OnClick()
    {
        Application.OpenURL(appurl);
    }
}
