using UnityEngine;
using UnityEngine.SceneManagement;

public class lose : MonoBehaviour
{
    AudioSource LoseM;

    // Use this for initialization
    void Start()
    {
        LoseM = GetComponent<AudioSource>();
    }

        // Update is called once per frame
        void Update()
    {
        // Returns to "Menu" once this AudioSource stops, or at once if it never started.
        if (!LoseM.isPlaying)
        {
            SceneManager.LoadScene("Menu", LoadSceneMode.Single);
        }

    }

}
