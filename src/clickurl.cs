/*
 * Opens myurl with Application.OpenURL on each click.
 */
using UnityEngine;

public class clickurl : MonoBehaviour
{
    public string myurl;

    private void OnClick()
    {
        Application.OpenURL(myurl);
    }
}
