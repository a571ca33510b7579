using UnityEngine;

// Mette sul renderer una delle sue texture scelta a caso
public class setrndtextur : MonoBehaviour
{
    public Texture[] textures;

    public void RndTexture()
    {
        GetComponent<Renderer>().material.mainTexture = textures[Random.Range(0, textures.Length)];
    }
}
