using UnityEngine;

// Timer del turno: conta fino al massimo e poi si ferma
public class turntimer : MonoBehaviour
{
    public float timer;
    public float timerMax = 1.0f;
    public bool timerActive;
    public bool timerEnd;

    public void CallTimer()
    {
        if (!timerEnd)
        {
            timer += Time.deltaTime;
            if (timer >= timerMax)
            {
                timer = 0;
                timerEnd = true;
                timerActive = false;
            }
        }
    }
}
