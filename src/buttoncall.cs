/*
 * Forwards a click as the MethodName message to ctrl; DontRequireReceiver keeps a missing handler
 * from raising an error.
 */
using UnityEngine;

public class buttoncall : MonoBehaviour
{
    public GameObject ctrl;
    public string MethodName;

    private void Start()
    {

    }

    private void Update()
    {

    }

    public void OnClick()
    {
        ctrl.SendMessage(MethodName, SendMessageOptions.DontRequireReceiver);
    }
}
