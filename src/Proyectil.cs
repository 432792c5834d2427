using UnityEngine;

public class Proyectil : MonoBehaviour
{
    //El proyectil se mueve a cierta velocidad
    public float Velocidad;
    //Referencia al RigidBody
    Rigidbody2D rb2d;
    // Use this for initialization
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        rb2d.velocity = new Vector2(Velocidad, 0);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Destroyed on any trigger contact; a hit enemy deducts HP in its own handler.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        Destroy(gameObject);

    }
}
