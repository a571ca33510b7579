using UnityEngine;

// Suona uno dei suoi suoni scelto a caso
public class makerndsound : MonoBehaviour
{
    public AudioClip[] suoni;

    public void EmitRndSound()
    {
        AudioSource sorgente = GetComponent<AudioSource>();
        sorgente.clip = suoni[Random.Range(0, suoni.Length)];
        sorgente.Play();
    }
}
