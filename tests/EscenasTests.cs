using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class EscenasTests
{
    static string Correr(string escena, int cuadros, KeyCode tecla = KeyCode.None)
    {
        Escenas.Cargar(escena);
        Input.key = tecla;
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
        Assert.Equal(siguiente, Correr("Menu", 1, tecla));
    }

    [Theory]
    [InlineData("Ola", "Scene01")]
    [InlineData("Creditos", "Menu")]
    public void PasaDeEscenaALosOchoSegundos(string escena, string siguiente)
    {
        Assert.Null(Correr(escena, 79));
        Cuadros(2);
        Assert.Equal(siguiente, SceneManager.requested);
    }

    [Fact]
    public void CreditosSubenAMovi()
    {
        Correr("Creditos", 1);
        Assert.Equal(new Vector2(0, 10), GameObject.Find("Creditos").GetComponent<Rigidbody2D>().velocity);
    }

    [Theory]
    [InlineData("win", "Creditos")]
    [InlineData("lose", "Menu")]
    public void PasaDeEscenaAlAcabarLaMusica(string escena, string siguiente)
    {
        Assert.Null(Correr(escena, 20));
        Cuadros(1);
        Assert.Equal(siguiente, SceneManager.requested);
    }
}
