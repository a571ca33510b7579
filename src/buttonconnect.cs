/*
 * Sends MethodName to ctrl when clicked, and also sends it once on its own two seconds after
 * Start.
 */
using UnityEngine;

public class buttonconnect : MonoBehaviour
{
    public GameObject ctrl;
    public string MethodName;
    public float timer;
    public float timerMax;
    public bool timerActive;
    public bool timerEnd;
    public bool finded;

    private void Start()
    {
        // Start replaces any inspector timerMax with 2 and arms the countdown.
        timer = 0;
        timerMax = 2;
        timerActive = true;
    }

    private void Update()
    {
        if (timerActive == true)
            CallTimer();
    }

    public void OnClick()
    {
        ctrl.SendMessage(MethodName, SendMessageOptions.DontRequireReceiver);
    }

    public void CallTimer()
    {
        // After the automatic send, timerEnd and timerActive both stop the countdown, so it fires
        // only once; manual clicks still work at any time.
        if (timerEnd == false)
        {
            timer += Time.deltaTime;
            if (timer >= timerMax)
            {
                timer = 0;
                timerEnd = true;
                timerActive = false;
                OnClick();
            }
        }
    }
}
