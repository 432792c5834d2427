using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Either Enter or Space replaces the whole menu with the "Ola" scene.
        if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Space))
        {
                SceneManager.LoadScene("Ola", LoadSceneMode.Single);
        }
    }

}
