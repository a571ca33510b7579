/*
 * Forwards a click as the MethodName message to ctrl and tolerates a missing handler.
 */
using UnityEngine;

public class buttonrate : MonoBehaviour
{
    public GameObject ctrl;
    public string MethodName;

    private void Start()
    {

    }

    private void Update()
    {

    }

    private void OnClick()
    {
        ctrl.SendMessage(MethodName, SendMessageOptions.DontRequireReceiver);
    }
}
