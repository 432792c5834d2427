/*
 * Moves an enemy back and forth horizontally and removes one HP each time an object tagged
 * "Proyectil" enters its trigger. Start caches the components, copies the starting HP into MaxHP
 * and both animator integers, and sets the first velocity. Update counts elapsed time and flips
 * direction every T_Mov seconds. A hit that leaves HP at exactly zero calls Die, which activates
 * nextlevelobj if assigned and destroys the enemy; any other hit runs the Hit flash.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlataformerEnemy2D : MonoBehaviour
{
    public int m_HP;
    public int MaxHP;
    Animator anim;
    SpriteRenderer sprRen;
    public GameObject nextlevelobj;
    public float T_Mov;
    public float Velocidad;
    Rigidbody2D rb;
    float Cont_Mov;
    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
        anim.SetInteger("HP", m_HP);
        anim.SetInteger("BossHP", m_HP);
        sprRen = GetComponent<SpriteRenderer>();
        MaxHP = m_HP;
        Cont_Mov = 0;
        rb = GetComponent<Rigidbody2D>();
        rb.velocity = new Vector2(-Velocidad, 0);
    }

    // Update is called once per frame
    void Update()
    {
        Cont_Mov += Time.deltaTime;

        if (Cont_Mov >= T_Mov)
        {
            Cont_Mov = 0;
            // With Velocidad 2 and T_Mov 3, the enemy moves at -2 for three seconds, then at +2,
            // and so on.
            Velocidad *= -1;
            rb.velocity = new Vector2(-Velocidad, 0);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Proyectil")
        {
            m_HP -= 1;
            gameObject.GetComponent<AudioSource>().Play();
            if (m_HP == 0)
            {
                Die();
            }

            else
            {
                StartCoroutine(Hit());
            }
        }
        // On a CangreBOSS-tagged enemy this runs for every collider that enters, not only
        // projectiles, and expects it to carry a Rigidbody2D.
        if (gameObject.tag == "CangreBOSS")
        {
            other.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-10f, 10f), ForceMode2D.Impulse);
            Debug.Log("deberia ser pateado");
        }
    }

    IEnumerator Hit()
    {
        anim.SetInteger("HP", m_HP);
        anim.SetInteger("BossHP", m_HP);
        sprRen.material.shader = Shader.Find("GUI/Text Shader");
        sprRen.color = new Color(1, 0, 0);
        // Red and then white each last 0.02 seconds before the default sprite shader returns.
        yield return new WaitForSeconds(0.02f);
        sprRen.color = Color.white;
        yield return new WaitForSeconds(0.02f);
        sprRen.material.shader = Shader.Find("Sprites/Default");

    }

    void Die()
    {
        if (nextlevelobj)
        {
            nextlevelobj.SetActive(true);
        }
        Destroy(gameObject);

    }
}
