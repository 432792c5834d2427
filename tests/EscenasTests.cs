/*
 * Tests scenes by loading them with Escenas.Cargar and stepping 0.1 s frames through Escenas.Paso.
 * The assertions read SceneManager.requested or the state of objects looked up by name. Correr
 * does both and returns the request. Contacto imitates a trigger hit by sending OnTriggerEnter2D
 * with a collider taken from another object. All state is static, so each test begins with Cargar
 * to reset it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class EscenasTests
{
    static string Correr(string escena, int cuadros)
    {
        Escenas.Cargar(escena);
        Cuadros(cuadros);
        return SceneManager.requested;
    }

    static void Cuadros(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Escenas.Paso();
        }
    }

    [Theory]
    [InlineData(KeyCode.Return, "Ola")]
    [InlineData(KeyCode.Space, "Ola")]
    [InlineData(KeyCode.None, null)]
    public void MenuPasaALaOlaConTecla(KeyCode tecla, string siguiente)
    {
        Escenas.Cargar("Menu");
        Assert.Equal(siguiente, Escenas.Correr(tecla));
    }

    [Theory]
    [InlineData("Ola", 79, "Scene01")]
    [InlineData("Creditos", 79, "Menu")]
    [InlineData("win", 20, "Creditos")]
    [InlineData("lose", 20, "Menu")]
    public void PasaALaSiguienteEscenaASuTiempo(string escena, int cuadros, string siguiente)
    {
        // Nothing must be requested after the given frames, and something must be within two more.
        // For "win", the sound stops on frame 21, so the request shows by frame 22.
        Assert.Null(Correr(escena, cuadros));
        Cuadros(2);
        Assert.Equal(siguiente, SceneManager.requested);
    }

    [Fact]
    public void CreditosSubenAMovi()
    {
        Correr("Creditos", 1);
        Assert.Equal(new Vector2(0, 10), GameObject.Find("Creditos").GetComponent<Rigidbody2D>().velocity);
    }

    /// <summary>
    /// Adds a new Collider2D to the other object on every call. SendMessage invokes
    /// OnTriggerEnter2D on each MonoBehaviour of obj.
    /// </summary>
    static void Contacto(GameObject obj, string otro) => obj.SendMessage("OnTriggerEnter2D", GameObject.Find(otro).AddComponent<Collider2D>());

    [Theory]
    [InlineData(1, 0)]
    [InlineData(-5, -3)]
    [InlineData(5, 3)]
    public void CamaraSigueAlJugador(float x, float camara)
    {
        // The player is placed at y 3, yet the camera is expected to stay at y 0.
        Correr("Scene01", 0);
        GameObject.Find("Jugador").transform.position = new Vector3(x, 3, 0);
        Cuadros(1);
        Assert.Equal(new Vector3(camara, 0, 0), GameObject.Find("Camara").transform.position);
    }

    [Fact]
    public void MusicaDeFondoEmpiezaAlAcabarLaPropia()
    {
        Correr("Scene01", 20);
        var fondo = GameObject.Find("Sonido Fondo").GetComponent<AudioSource>();
        Assert.False(fondo.isPlaying);
        Cuadros(1);
        Assert.True(fondo.isPlaying);
    }

    [Fact]
    public void EnemigoGiraEnCadaT_Mov()
    {
        // After 10 frames (1 s) the boss moves left. With T_Mov 2 s, it reverses every 20 frames.
        Correr("Scene01", 10);
        var rb = GameObject.Find("Cangrejo").GetComponent<Rigidbody2D>();
        Assert.Equal(-1, rb.velocity.x);
        Cuadros(20);
        Assert.Equal(1, rb.velocity.x);
        Cuadros(20);
        Assert.Equal(-1, rb.velocity.x);
    }

    [Fact]
    public void ProyectilesQuitanVidaYMatanAlJefe()
    {
        Correr("Scene01", 1);
        var jefe = GameObject.Find("Cangrejo");
        var enemigo = jefe.GetComponent<PlataformerEnemy2D>();
        Contacto(jefe, "Jugador");
        Assert.Equal(3, enemigo.m_HP);
        Contacto(jefe, "Proyectil");
        // One projectile hit lowers the HP field and the animator's "HP" integer to 2 and starts
        // the boss's sound.
        Assert.Equal((2, 2, true), (enemigo.m_HP, jefe.GetComponent<Animator>().integers["HP"], jefe.GetComponent<AudioSource>().isPlaying));
        Contacto(jefe, "Proyectil");
        Contacto(jefe, "Proyectil");
        // The stub's bool conversion is false once the object has left the scene list.
        Assert.False(jefe);
        Assert.True(enemigo.nextlevelobj.active);
    }

    [Fact]
    public void JefePateaAlQueLoToca()
    {
        Correr("Scene01", 1);
        Contacto(GameObject.Find("Cangrejo"), "Jugador");
        Assert.Equal(new Vector2(-10, 10), GameObject.Find("Jugador").GetComponent<Rigidbody2D>().velocity);
    }

    [Fact]
    public void ProyectilAvanzaYSeDestruyeAlTocar()
    {
        Correr("Scene01", 1);
        var bala = GameObject.Find("Proyectil");
        Assert.Equal(new Vector2(5, 0), bala.GetComponent<Rigidbody2D>().velocity);
        Contacto(bala, "Jugador");
        Assert.False(bala);
    }
}
