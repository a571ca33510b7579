/*
 * Adds no behaviour, since Start, Update and OnEnable all have empty bodies.
 */
using UnityEngine;

public class resettween : MonoBehaviour
{
    private void Start()
    {

    }

    private void Update()
    {

    }

    public void OnEnable()
    {

    }
}
