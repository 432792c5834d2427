/*
 * Scrolls the credits object upward at movi units per second for t seconds, then loads the Menu
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class movcreditos : MonoBehaviour
{

    //Referencia al RigidBody    
    Rigidbody2D rb2d;
    public float movi = 10f;
    public float t = 8f;

    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        // Reassigned every frame, which keeps the current horizontal velocity.
        rb2d.velocity = new Vector2(rb2d.velocity.x, movi);
        if (t > 0)
        {
            t -= Time.deltaTime;
        }
        else
        {
            movi = 0f;
        }

        if (t <= 0)
        {
            SceneManager.LoadScene("Menu", LoadSceneMode.Single);
        }

    }

}
