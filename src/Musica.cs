using UnityEngine;

public class Musica : MonoBehaviour
{
    AudioSource loop;
    // Use this for initialization
    void Start()
    {
        loop = GameObject.Find("Sonido Fondo").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // The loop restarts only while this object's own AudioSource is silent, so it never starts
        // over that sound.
        if (!loop.isPlaying && !this.GetComponent<AudioSource>().isPlaying)
        {
            loop.Play();
        }
    }
}
