using UnityEngine;
using UnityEngine.SceneManagement;

public class Ola : MonoBehaviour
{
    public float t = 8f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Loads "Scene01" after t seconds (8 by default); a t of zero or less loads it at once.
        if (t > 0)
        {
            t -= Time.deltaTime;
        }

        if (t <= 0)
        {
            SceneManager.LoadScene("Scene01", LoadSceneMode.Single);
        }

    }
}
