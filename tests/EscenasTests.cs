/*
 * Tests walk the static Engine through the registered scenes. Cargar resets prefs, the map's
 * static level, the random seed, quit and notes, then builds a scene without running a frame, so
 * scripts can still be changed first; Esperar and Pulsar advance it by game time or by a click.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Through the scenes as the start registers them. The engine's state is static: the tests run one at a time.
public class EscenasTests
{
    /// <summary>
    /// Prefs and mapa.nivel are set before Load, so the scene's scripts find them from their first
    /// frame.
    /// </summary>
    internal static void Cargar(int escena, int nivel = 0)
    {
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("Nivel", nivel);
        mapa.nivel = nivel;
        // A fixed seed gives every test the same Random.Range draws.
        UnityEngine.Random.seed = 1;
        Engine.quit = false;
        Engine.notes.Clear();
        Scenes.Register();
        Engine.Load(escena);
    }

    /// <summary>
    /// One frame per millisecond of game time: 3.49 s runs 3490 frames.
    /// </summary>
    internal static void Esperar(float segundos)
    {
        for (int i = 0; i < Math.Round(segundos / Engine.step); i++) Engine.Frame();
    }

    /// <summary>
    /// Marks the nth button drawn in this frame's OnGUI; Frame clears click afterwards, and any
    /// level it loads is current on return.
    /// </summary>
    internal static void Pulsar(int boton)
    {
        Engine.click = boton;
        Engine.Frame();
    }

    internal static T Script<T>() => Engine.objects.SelectMany(o => o.components).OfType<T>().First();

    [Fact]
    public void SplashAbreElMenuALosTresSegundosYMedio()
    {
        Cargar(0);
        Esperar(3.49f);
        Assert.Equal(0, Engine.scene);
        Esperar(0.02f);
        Assert.Equal(1, Engine.scene);
    }

    [Fact]
    public void MenuAbreElMapaYSaleSiSuDestinoEs100()
    {
        Cargar(1);
        Pulsar(1);
        Assert.Equal(2, Engine.scene);
        Cargar(1);
        Pulsar(2);
        Assert.True(Engine.quit);
        Cargar(1);
        // Set before the first frame runs, changing button 2's target from 100 to 3.
        Script<menu>().destinoBoton2 = 3;
        Pulsar(2);
        Assert.Equal(3, Engine.scene);
    }

    [Fact]
    public void RankingYLogrosMarcanSuClaveMuestranSocialYLaBorranMedioSegundoDespues()
    {
        Cargar(1);
        Pulsar(3);
        Assert.Equal(1, PlayerPrefs.GetInt("Ranking"));
        Assert.Contains("Social: ranking", Engine.notes);
        Pulsar(4);
        Assert.Equal(1, PlayerPrefs.GetInt("Logros"));
        Assert.Contains("Social: logros", Engine.notes);
        Esperar(0.5f);
        Assert.Equal(0, PlayerPrefs.GetInt("Ranking") + PlayerPrefs.GetInt("Logros"));
    }

    [Fact]
    public void BotonSalirAbreSuEscena()
    {
        Cargar(3);
        Pulsar(1);
        Assert.Equal(1, Engine.scene);
    }

    [Fact]
    public void MapaMuestraElNivelGuardadoYAbreElJuegoTresSegundosDespues()
    {
        Cargar(2, 4);
        // Zeroed after Cargar, so the level 4 shown next comes from the saved Nivel pref, not this
        // field.
        mapa.nivel = 0;
        Engine.Frame();
        Assert.Equal("Nivel 4 - La playa", Script<mapa>().GetComponent<GUIText>().text);
        Assert.Equal(4f, Script<mapa>().PosicionPapa.position.y);
        Esperar(2.9f);
        Assert.Equal(2, Engine.scene);
        Esperar(0.2f);
        Assert.Equal(3, Engine.scene);

        // Level 10 puts the marker at y 10 and leaves both saved and static level at 0.
        Cargar(2, 10);
        Engine.Frame();
        Assert.Equal(10f, Script<mapa>().PosicionPapa.position.y);
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("Nivel"), mapa.nivel));
    }

    [Fact]
    public void CuentaAtrasMuestraLosSegundosEnterosQueQuedan()
    {
        Cargar(3);
        Esperar(1.5f);
        Assert.Equal("28", Script<cuentaAtras>().GetComponent<GUIText>().text);
    }

    [Fact]
    public void FontResizeDivideElAnchoDeLaPantalla()
    {
        Cargar(2);
        Engine.Frame();
        var texto = Script<mapa>().GetComponent<GUIText>();
        // 800 / 15 is 53 in integer division; once reducion is 20, the next frame gives 40.
        Assert.Equal(Screen.width / 15, texto.fontSize);
        Script<fontResize>().reducion = 20;
        Engine.Frame();
        Assert.Equal(Screen.width / 20, texto.fontSize);
    }
}
