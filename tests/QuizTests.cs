/*
 * Tests of the scene 3 quiz reuse EscenasTests' helpers. Banco reads the current question's fields
 * from the static bank that preguntaspatata parses, and Visible checks active objects by the field
 * names they were created with. Responder waits for a whole question, then clicks resp1 for a
 * right answer or resp2 for a wrong one. The tests then follow counts, shown objects, sounds and
 * prefs.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static EscenasTests;

// The quiz in scene 3, as the start builds it.
public class QuizTests
{
    /// <summary>
    /// Looked up on each use, so after a reload it is the current scene's instance.
    /// </summary>
    static preguntasRespuestas Quiz => Script<preguntasRespuestas>();
    /// <summary>
    /// Valid only after a frame has run preguntaspatata's Start; a missing key gives null instead
    /// of throwing.
    /// </summary>
    static string Banco(string clave) => preguntaspatata.N["preguntas"][Quiz.numeroAleatorio][clave];
    static bool Visible(string nombre) => Engine.objects.Any(o => o.name == nombre && o.activeSelf);

    /// <summary>
    /// Runs at least one frame, then up to 30000 in all, 30 s of game time, before the assertion
    /// fails the test.
    /// </summary>
    static void Hasta(Func<bool> condicion)
    {
        var frames = 0;
        do Engine.Frame(); while (!condicion() && ++frames < 30000);
        Assert.True(condicion());
    }

    // A whole question of the level's difficulty on the screen.
    static void Pregunta() => Hasta(() => Banco("dificultad") == Quiz.dificultad && Quiz.resp4 == Banco("resp4") && Engine.labels.Contains(Quiz.pregunta));

    static void Responder(bool bien)
    {
        Pregunta();
        // FindIndex is 0-based and click 1-based; an unmatched text gives -1 + 1 = 0, which clicks
        // no button.
        Pulsar(Engine.buttons.FindIndex(b => b.text == (bien ? Quiz.resp1 : Quiz.resp2)) + 1);
        Esperar(0.1f);
    }

    [Fact]
    public void Resp1CuentaYTraeOtraPreguntaYLaIncorrectaMuestraLaPapa()
    {
        Cargar(3);
        Pregunta();
        var respuestas = new[] { Quiz.resp1, Quiz.resp2, Quiz.resp3, Quiz.resp4 };
        // Sorted, since the drawn order may differ; the filter keeps only the quiz's own buttons.
        Assert.Equal(respuestas.Order(), Engine.buttons.Where(b => b.script == "preguntasRespuestas").Select(b => b.text).Order());
        var pregunta = Quiz.numeroAleatorio;
        Responder(true);
        Assert.Equal(1, Quiz.preguntasCorrectas);
        Assert.True(Visible("luz1") && Visible("correcto"));
        Assert.NotEqual(pregunta, Quiz.numeroAleatorio);
        Responder(false);
        Assert.True(Visible("incorrecto"));
        Esperar(0.6f);
        Assert.True(Visible("papa1") && !Visible("incorrecto"));
        Assert.Equal(1, Quiz.preguntasCorrectas);
    }

    [Fact]
    public void SeisAciertosGananElNivelYElMapaMuestraElSiguiente()
    {
        Cargar(3, 1);
        for (int i = 0; i < 6; i++) Responder(true);
        Esperar(1.2f);
        Assert.Equal(2, PlayerPrefs.GetInt("Nivel"));
        Assert.Contains("sonido sonidoGanar", Engine.notes);
        Assert.True(Visible("PantallaGanar"));
        // Waits for the win screen's three buttons; the first opens the map, and one more frame
        // lets the new map set its text.
        Hasta(() => Engine.buttons.Count == 3);
        Pulsar(1);
        Engine.Frame();
        Assert.Equal("Nivel 2 - El bosque", Script<mapa>().GetComponent<GUIText>().text);
    }

    [Fact]
    public void CuatroFallosOElFinDeLaCuentaAtrasPierden()
    {
        Cargar(3);
        // Four wrong answers; the second half loses by waiting out the count instead.
        for (int i = 0; i < 4; i++) Responder(false);
        Esperar(0.8f);
        Assert.True(Visible("explosion"));
        Assert.Contains("sonido sonidoPerder", Engine.notes);
        Esperar(1f);
        Assert.True(Visible("PantallaPerder") && !Visible("explosion"));
        Pulsar(1);
        Assert.Equal(2, Engine.scene);

        Cargar(3);
        Esperar(30.1f);
        Assert.Contains("sonido sonidoPerder", Engine.notes);
        Esperar(1.1f);
        Assert.True(Visible("PantallaPerder"));
    }

    [Fact]
    public void DosAciertosCongelanElTiempoCincoSegundosYCuatroCambianLaPregunta()
    {
        Cargar(3);
        Responder(true);
        Responder(true);
        Pregunta();
        Assert.True(Visible("powerUp1"));
        // Button 1 in this frame is taken to be the shown power-up.
        Pulsar(1);
        Assert.True(Visible("congelar") && !Visible("powerUp1"));
        Assert.Equal(0.2f, cuentaAtras.velocidad);
        Assert.Equal(0f, testVelocidad.animacionBarra.speed + cuentaAtras.animacionNumeros.speed);
        Esperar(4.9f);
        Assert.True(Visible("congelar"));
        Esperar(0.1f);
        Assert.False(Visible("congelar"));
        Assert.Equal(1f, cuentaAtras.velocidad);
        // At 5 s the freeze ends: velocidad is 1 and the two animator speeds sum to 2.
        Assert.Equal(2f, testVelocidad.animacionBarra.speed + cuentaAtras.animacionNumeros.speed);

        Responder(true);
        Responder(true);
        Pregunta();
        Assert.True(Visible("powerUp2"));
        var pregunta = Quiz.numeroAleatorio;
        Pulsar(1);
        Assert.NotEqual(pregunta, Quiz.numeroAleatorio);
        Assert.Contains("sonido sonidoPW2", Engine.notes);
    }

    [Fact]
    public void CadaNivelPreguntaSuDificultadConSuFondoYSuSonido()
    {
        var lugares = new[] { "Granja", "Bosque", "Playa", "Montana", "Ciudad" };
        for (int nivel = 0; nivel < 10; nivel++)
        {
            Cargar(3, nivel);
            Pregunta();
            // Difficulty rises every two levels: level 5 gives 5 / 2 + 1 = 3, with fondoPlaya.
            Assert.Equal((nivel / 2 + 1).ToString(), Quiz.dificultad);
            // Exactly one active background, the level's, compared as a one-item sequence.
            Assert.Equal(["fondo" + lugares[nivel / 2]], Engine.objects.Where(o => o.activeSelf && o.name.StartsWith("fondo")).Select(o => o.name));
            Assert.Contains("sonido sonido" + lugares[nivel / 2], Engine.notes);
        }
    }
}
