using UnityEngine;
using UnityEngine.SceneManagement;

public class win : MonoBehaviour
{
     AudioSource Win_M;
    // Use this for initialization
    void Start()
    {
        Win_M = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // Moves to "Creditos" once the win sound stops, or at once if it never played.
        if (!Win_M.isPlaying)
        {
            SceneManager.LoadScene("Creditos", LoadSceneMode.Single);
        }

    }
}
