/*
 * Shows or hides the help object on each click, tracking the state in helpactive rather than
 * reading the object, so both must start in agreement.
 */
using UnityEngine;

public class buttonhelp : MonoBehaviour
{
    public bool helpactive;
    public GameObject helpobject;
    public bool finded;
    public TweenPosition target;

    private void Start()
    {

    }

    private void Update()
    {

    }

    private void OnClick()
    {
        if (helpactive == true)
        {
            // On closing, target is rewound and enabled, so its position tween plays again from
            // the start.
            target.ResetToBeginning();
            target.enabled = true;
            helpactive = false;
            helpobject.SetActive(false);
        }
        else
        {
            helpactive = true;
            helpobject.SetActive(true);
        }
    }
}
