/*
 * On click, shows the p1 panel and then hides ps.
 */
using UnityEngine;

public class button1player : MonoBehaviour
{
    public GameObject ps;
    public GameObject p1;

    private void Start()
    {

    }

    private void Update()
    {

    }

    private void OnClick()
    {
        p1.SetActive(true);
        ps.SetActive(false);
    }
}
