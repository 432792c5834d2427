// Anfitrión de consola: hace la parte de Unity (escenas, cuadros, teclas, sonidos).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

// Starts in the scene named by the first argument, or in "Menu" when there is none. An unknown
// name throws KeyNotFoundException in Cargar.
var escena = args.Length > 0 ? args[0] : "Menu";
while (escena != null)
{
    Escenas.Cargar(escena);
    string linea;
    do
    {
        // Each input line is one call to Correr. A line that does not parse as a KeyCode,
        // including an empty line, is sent as KeyCode.None. At end of input the line is null,
        // which also sends None for one last run; the loop then stops unless that run requested a
        // scene.
        escena = Escenas.Correr(Enum.TryParse(linea = Console.ReadLine(), out KeyCode tecla) ? tecla : KeyCode.None);
    }
    while (escena == null && linea != null);
}

public static class Escenas
{
    // Sonido propio de la escena: acaba a los 2 s
    public static AudioSource propio;
    /// <summary>
    /// Frames since the last Cargar; Paso compares it with 20 to end the scene's own sound.
    /// </summary>
    static int cuadros;

    /// <summary>
    /// Maps scene names to builders. Each builder creates the scene's GameObjects, which add
    /// themselves to GameObject.scene.
    /// </summary>
    public static Dictionary<string, Action> tabla = new()
    {
        ["Menu"] = () => new GameObject("Menu").AddComponent<Menu>(),
        ["Ola"] = () => new GameObject("Ola").AddComponent<Ola>(),
        ["Creditos"] = () => new GameObject("Creditos").AddComponent<Rigidbody2D>().gameObject.AddComponent<movcreditos>(),
        ["win"] = () => Sonando("win").AddComponent<win>(),
        ["lose"] = () => Sonando("lose").AddComponent<lose>(),
        ["Scene01"] = Scene01,
    };

    public static void Cargar(string nombre)
    {
        // Old objects and any stale scene request are cleared first; otherwise the previous scene
        // would keep updating, or Correr would return at once.
        GameObject.scene.Clear();
        SceneManager.requested = null;
        propio = null;
        cuadros = 0;
        Console.WriteLine("Escena " + nombre);
        tabla[nombre]();
    }

    public static void Paso()
    {
        // Frames 1 to 20 leave the sound playing. The 21st step stops it before its frame runs,
        // which is after 20 × 0.1 s = 2 s.
        if (++cuadros > 20)
        {
            propio?.isPlaying = false;
        }
        GameObject.Frame(0.1f);
    }

    public static string Correr(KeyCode tecla)
    {
        Input.key = tecla;
        // Runs at most 100 frames (10 s) per key and stops at the first frame that requests a
        // scene. Only the first frame sees the key, because Frame resets Input.key afterwards.
        for (int i = 0; i < 100 && SceneManager.requested == null; i++)
        {
            Paso();
        }
        return SceneManager.requested;
    }

    /// <summary>
    /// Only the last object created here in a scene is kept in propio and timed out by Paso.
    /// </summary>
    static GameObject Sonando(string nombre)
    {
        var obj = new GameObject(nombre);
        propio = obj.AddComponent<AudioSource>();
        propio.isPlaying = true;
        return obj;
    }

    static void Scene01()
    {
        var jugador = new GameObject("Jugador");
        jugador.AddComponent<Rigidbody2D>();
        var camara = new GameObject("Camara").AddComponent<CameraController>();
        camara.player = jugador.transform;
        camara.margen = 2;
        // The background AudioSource starts stopped.
        new GameObject("Sonido Fondo").AddComponent<AudioSource>();
        Sonando("Musica").AddComponent<Musica>();
        var jefe = new GameObject("Cangrejo") { tag = "CangreBOSS" };
        jefe.AddComponent<Animator>();
        jefe.AddComponent<SpriteRenderer>();
        jefe.AddComponent<Rigidbody2D>();
        jefe.AddComponent<AudioSource>();
        var enemigo = jefe.AddComponent<PlataformerEnemy2D>();
        enemigo.m_HP = 3;
        enemigo.T_Mov = 2;
        enemigo.Velocidad = 1;
        enemigo.nextlevelobj = new GameObject("Siguiente");
        // Starts hidden; the tests expect it to become active when the boss dies.
        enemigo.nextlevelobj.SetActive(false);
        var bala = new GameObject("Proyectil") { tag = "Proyectil" };
        bala.AddComponent<Rigidbody2D>();
        bala.AddComponent<Proyectil>().Velocidad = 5;
    }
}
