/*
 * Holds only a public timerActive flag and has no code of its own.
 */
using UnityEngine;

public class turntimerspeed : MonoBehaviour
{
    public bool timerActive;
}
