// One test a job of the game, each started as the player starts it from the example.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Exercises the game's features through the inherited Partida helpers. Each test loads a scene
/// with Cargar or Jugar, drives it with text commands passed to Ejecutar, and then asserts on the
/// state of the scene objects. A command names a component type and method, optionally with an
/// instance index after '#'. "frames" advances the game, by the count given or by one frame when no
/// count is given, while "escribir" and "tecla" feed typed text and key presses. Uno&lt;T&gt;
/// returns a T component, with an index choosing among several instances. Mostrados and Resaltados
/// read back which selector objects and character highlights are active.
/// </summary>
public class TrabajosTests : Partida
{
    [Fact]
    public void Musica_se_apaga_y_se_enciende()
    {
        Cargar("Menu");
        Ejecutar("frames");
        // The mute object must start active; each ApagarSonido call flips it, and the following
        // frame lets that change show before it is checked.
        GameObject musica = Uno<AudioFondo>().mute;
        Assert.True(musica.activeSelf);
        Ejecutar("AudioFondo ApagarSonido", "frames");
        Assert.False(musica.activeSelf);
        Ejecutar("AudioFondo ApagarSonido", "frames");
        Assert.True(musica.activeSelf);
    }

    [Fact]
    public void Boton_suena()
    {
        Cargar("Menu");
        // No frame is advanced here, so the AudioSource must already report playing right after
        // Sonar returns.
        Ejecutar("PlayAudio Sonar");
        Assert.True(Uno<PlayAudio>().GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void AJugar_abre_Load_a_los_tres_segundos_y_LoadScene_la_escena_pedida()
    {
        Cargar("Menu");
        // After 149 frames the scene must still be Menu, and one more frame must switch it to
        // Load, so the switch happens exactly at frame 150, which the test name ties to three
        // seconds.
        Ejecutar("LoadGame AJugar", "frames 149");
        Assert.Equal("Menu", Engine.sceneName);
        Ejecutar("frames");
        Assert.Equal("Load", Engine.sceneName);
        Cargar("Menu");
        // The argument 2 is a scene index, and it must resolve to the scene named "Juego".
        Ejecutar("AudioFondo LoadScene 2", "frames");
        Assert.Equal("Juego", Engine.sceneName);
    }

    [Fact]
    public void Cerar_termina_el_programa()
    {
        // Console.In and Console.Out are process-wide, so the originals are saved here and
        // restored in the finally block even if Main throws.
        TextReader entrada = Console.In;
        TextWriter salida = Console.Out;
        StringWriter impreso = new StringWriter();
        // The input queues "SalirJuego Cerar" followed by "ver"; if Cerar really ends the program,
        // the second line is never acted on.
        Console.SetIn(new StringReader("SalirJuego Cerar\nver\n"));
        Console.SetOut(impreso);
        try
        {
            Programa.Main(new string[0]);
        }
        finally
        {
            Console.SetIn(entrada);
            Console.SetOut(salida);
            // quitRequested is reset in the finally block so that the quit requested here does not
            // carry over into tests that run later.
            Engine.quitRequested = false;
        }
        // An exit that skipped the "ver" line leaves no "escena" text in the captured output.
        Assert.DoesNotContain("escena", impreso.ToString());
    }

    [Fact]
    public void Pantalla_de_carga_sigue_el_progreso()
    {
        Cargar("Load");
        LevelLoader cargador = Uno<LevelLoader>();
        Ejecutar("LevelLoader LoadLevel 2");
        // LoadLevel must swap the logo for the loading screen immediately, before any frame has
        // run.
        Assert.False(cargador.Logo.activeSelf);
        Assert.True(cargador.loadingScreen.activeSelf);
        // Progress moves by one step per frame. For example, at 75 the text must read "75%" and
        // the slider 0.75, compared to three decimal places.
        foreach (int avance in new[] { 25, 50, 75, 90 })
        {
            Ejecutar("frames");
            Assert.Equal(avance + "%", cargador.progressText.text);
            Assert.Equal(avance / 100.0, cargador.slider.value, 3);
        }
        // The frame after the 90% step must finish loading and land in the Juego scene.
        Ejecutar("frames");
        Assert.Equal("Juego", Engine.sceneName);
    }

    [Fact]
    public void Nombre_escrito_se_muestra_y_enciende_Jugar()
    {
        Jugar();
        Ejecutar("escribir Ana", "frames");
        Assert.Equal("Ana", Uno<Nombre>().nombre.text);
        Assert.True(Juego.JugarOn.activeSelf);
        Assert.False(Juego.JugarOff.activeSelf);
        // Typing an empty name must turn the play button back off.
        Ejecutar("escribir", "frames");
        Assert.True(Juego.JugarOff.activeSelf);
    }

    [Fact]
    public void Teclado_en_pantalla_escribe_cambia_y_borra()
    {
        Jugar();
        // The letters are appended in call order and keep the case they are passed with, giving
        // "Ab".
        Ejecutar("QWrirte alphabetFunction A", "QWrirte alphabetFunction b");
        Assert.Equal("Ab", Uno<QWrirte>().myName.text);
        Mayusculas teclas = Uno<Mayusculas>();
        // Each Contador call toggles between the upper-case and lower-case key sets; two calls
        // must restore the lower-case set.
        Ejecutar("Mayusculas Contador", "frames");
        Assert.True(teclas.Mayusculas2.activeSelf);
        Assert.False(teclas.Minusculas.activeSelf);
        Ejecutar("Mayusculas Contador", "frames");
        Assert.False(teclas.Mayusculas2.activeSelf);
        Assert.True(teclas.Minusculas.activeSelf);
        BorrarField borrar = Uno<BorrarField>();
        // Borrar must hide the eraser object and reset the field's text to "hola" without needing
        // a frame.
        Ejecutar("BorrarField Borrar");
        Assert.False(borrar.borrador.activeSelf);
        Assert.Equal("hola", borrar.cambiar.text);
    }

    [Fact]
    public void Selector_muestra_un_personaje_y_un_clic_lo_elige()
    {
        Jugar();
        SelectionCharacter selector = Uno<SelectionCharacter>();
        Ejecutar("SelectionCharacter SiguienteChar", "frames");
        // SiguienteChar must leave exactly these three objects active, in the order Mostrados
        // reads the fields.
        Assert.Equal(new[] { "CHShow02", "Character_1", "FaceChar_02" }, Mostrados(selector));
        Mouseover retrato = Uno<Mouseover>(5);
        Ejecutar("Mouseover#5 OnMouseOver");
        Assert.True(retrato.encima.activeSelf);
        // A click followed by leaving the portrait keeps the highlight on. Portrait 5 selects the
        // objects numbered 06 and Character_5.
        Ejecutar("Mouseover#5 OnMouseDown", "Mouseover#5 OnMouseExit", "frames");
        Assert.True(retrato.encima.activeSelf);
        Assert.Equal(new[] { "CHShow06", "Character_5", "FaceChar_06" }, Mostrados(selector));
        Assert.True(Juego.Character5.Encima.activeSelf);
        Ejecutar("SelectionCharacter Juega");
        Assert.False(selector.Characters.activeSelf);
    }

    [Fact]
    public void Personaje_se_resalta_al_pasar_y_queda_elegido()
    {
        Jugar();
        Character1 personaje = Uno<Character1>(2);
        Ejecutar("Character1#2 OnMouseOver", "frames");
        Assert.True(personaje.Encima.activeSelf && personaje.Personaje.activeSelf);
        Ejecutar("Character1#2 OnMouseExit");
        Assert.False(personaje.Encima.activeSelf || personaje.Personaje.activeSelf);
        // Clicking character 3 must leave only index 3 highlighted among the first eight
        // characters.
        Ejecutar("Character1#3 Clickeando", "frames");
        Assert.Equal(new[] { 3 }, Resaltados(0, 8));
        // Setting Casilla directly, with no command, must move the single highlight to index 2 of
        // the next group of four, which is character 10.
        Uno<GameController2>().Casilla = 2;
        Ejecutar("frames");
        Assert.Equal(new[] { 2 }, Resaltados(8, 4));
    }

    [Fact]
    public void Siguiente_camina_a_la_parada_y_abre_su_pregunta()
    {
        Jugar();
        Animator animador = Uno<ActivarAnimacion>().GetComponent<Animator>();
        // After 5 frames the walk animation is on. Twenty more frames must stop it on target1 with
        // the first question open and the next button hidden.
        Ejecutar("GameController Siguiente", "frames 5");
        Assert.True(animador.GetBool("Walk"));
        Ejecutar("frames 20");
        Assert.False(animador.GetBool("Walk"));
        Assert.Equal(Pieza.target1.position, Pieza.transform.position);
        Assert.True(Pieza.Cuadro_de_Dialogo.activeSelf);
        Assert.True(Pieza.Bloque_1_Pregunta_1.activeSelf);
        Assert.False(Pieza.Botonsiguiente.activeSelf);
        // An x scale of -1 means the pose image is mirrored.
        Assert.Equal(-1f, Uno<CambiarPose>().myImage.transform.localScale.x);
    }

    [Fact]
    public void Respuesta_correcta_suma_e_incorrecta_no()
    {
        Jugar();
        Respuestas respuestas = Uno<Respuestas>();
        // Forty frames is enough for the walk to reach the stop. A correct answer hides the
        // question and adds 10 points.
        Ejecutar("GameController Siguiente", "frames 40", "Respuestas Correct", "frames");
        Assert.True(respuestas.Correcto.activeSelf);
        Assert.False(respuestas.pregunta.activeSelf);
        Assert.Equal("10", Juego.puntuacionestexto.text);
        // The dialog is closed before the second stop. An incorrect answer shows its own panel and
        // leaves the score at 10.
        Ejecutar("GameController salir", "GameController Siguiente", "frames 40", "Respuestas Incorrect", "frames");
        Assert.True(respuestas.Incorrecto.activeSelf);
        Assert.False(respuestas.Correcto.activeSelf);
        Assert.Equal("10", Juego.puntuacionestexto.text);
    }

    [Fact]
    public void Salir_cierra_la_pregunta_y_se_sigue()
    {
        Jugar();
        Ejecutar("GameController Siguiente", "frames 40", "GameController salir");
        Assert.False(Pieza.Cuadro_de_Dialogo.activeSelf);
        Assert.True(Pieza.Botonsiguiente.activeSelf);
        Ejecutar("GameController Siguiente", "frames 40");
        Assert.Equal(Pieza.target2.position, Pieza.transform.position);
        Assert.True(Pieza.Bloque_1_Pregunta_2.activeSelf);
    }

    [Fact]
    public void Estacion_uno_da_su_premio_y_cambia_los_arboles()
    {
        Jugar();
        // Eight stops complete a station. The award screen must show 250 points, all four stars
        // and the swapped trees.
        Paradas(8);
        GameController juego = Juego;
        Assert.True(juego.premiacion.activeSelf);
        Assert.Equal("250", juego.puntosfinales.text);
        Assert.Equal("250", juego.puntuacionPremiacion.text);
        Assert.Equal(4, Estrellas(juego.estrella1, juego.estrella2, juego.estrella3, juego.estrella4));
        Assert.False(juego.Arbol_1.activeSelf);
        Assert.True(juego.Arbol_6.activeSelf);
        // While the award screen is open, Siguiente must not advance: Turno stays at 8.
        Ejecutar("GameController Siguiente", "frames 40");
        Assert.Equal(8, juego.Turno);
    }

    [Fact]
    public void Salir_del_premio_guarda_el_modulo_y_se_sigue_sin_pregunta_en_9_y_10()
    {
        Jugar();
        Paradas(8);
        Ejecutar("Premiacion Salir");
        Assert.False(Juego.premiacion.activeSelf);
        // Leaving the award stores the module score of 250 and resets estacion to 0.
        Assert.Equal(250, Pieza.PuntuacionModulo1);
        Assert.Equal(0, Pieza.estacion);
        Ejecutar("GameController Siguiente", "frames 40");
        // The next step lands on target11 and opens question block 9, so stops 9 and 10 are passed
        // without a question.
        Assert.Equal(Pieza.target11.position, Pieza.transform.position);
        Assert.True(Pieza.Bloque_1_Pregunta_9.activeSelf);
        Assert.True(Uno<CambiarPose>().back.GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void Tras_la_estacion_cuatro_se_abre_la_puntuacion_final()
    {
        Jugar();
        // Three stations of 250 points each, plus the fourth, build the 1000 points checked below.
        for (int estacion = 1; estacion <= 3; estacion++)
        {
            Paradas(8);
            Ejecutar("Premiacion Salir");
        }
        Paradas(8);
        // After the fourth station's eight stops, one more Siguiente is needed before the award
        // screen shows 1000.
        Ejecutar("GameController Siguiente", "frames 40");
        Assert.True(Juego.premiacion.activeSelf);
        Assert.Equal("1000", Juego.puntosfinales.text);
        Ejecutar("Premiacion Salir", "frames");
        PuntuacionFinal final = Uno<PuntuacionFinal>();
        Assert.True(final.gameObject.activeSelf);
        Assert.Equal("1000", final.puntuacion.text);
        Assert.Equal(4, Estrellas(final.estrella_1, final.estrella_2, final.estrella_3, final.estrella_4));
        Assert.True(final.Mensajes_5.activeSelf);
    }

    [Fact]
    public void Regresar_al_modulo_devuelve_la_pieza_y_la_puntuacion()
    {
        Jugar();
        Paradas(8);
        Ejecutar("Premiacion Salir");
        Paradas(8);
        // After two stations the total is 500. Returning must restore turn 8, the target8 position
        // and the first station's 250 points.
        Assert.Equal(500, Juego.puntuacion);
        Ejecutar("RegresarModulo RegresaraModulo", "frames 2");
        Assert.Equal(8, Juego.Turno);
        Assert.Equal(Pieza.target8.position, Pieza.transform.position);
        Assert.Equal(250, Juego.puntuacion);
    }

    [Fact]
    public void Glosario_abre_y_cierra_con_boton_o_Escape()
    {
        Jugar();
        GameObject glosario = Juego.Glosarios;
        Ejecutar("GameController Glosario");
        Assert.True(glosario.activeSelf);
        Ejecutar("GameController SalirGlosario");
        Assert.False(glosario.activeSelf);
        // Escape must close the glossary, but only once a frame has run.
        Ejecutar("GameController Glosario", "tecla Escape", "frames");
        Assert.False(glosario.activeSelf);
    }

    [Fact]
    public void Botones_de_volumen_cambian_el_icono()
    {
        Jugar();
        // Instance 1 turns the volume icon off and instance 0 turns it back on.
        Ejecutar("Mute#1 SumarVolumen", "frames");
        Assert.False(Juego.Volumen.activeSelf);
        Assert.True(Juego.VolumenOff.activeSelf);
        Ejecutar("Mute#0 SumarVolumen", "frames");
        Assert.True(Juego.Volumen.activeSelf);
        Assert.False(Juego.VolumenOff.activeSelf);
    }

    /// <summary>
    /// Uses reflection over the public fields of SelectionCharacter and keeps the active
    /// GameObjects, skipping the "Characters" container that Juega hides. The result follows the
    /// order GetFields returns.
    /// </summary>
    private static string[] Mostrados(SelectionCharacter selector)
    {
        return typeof(SelectionCharacter).GetFields().Select(f => f.GetValue(selector)).OfType<GameObject>()
            .Where(o => o.activeSelf && o.name != "Characters").Select(o => o.name).ToArray();
    }

    /// <summary>
    /// Returns positions relative to primero, not absolute indices. For example, Resaltados(8, 4)
    /// returning {2} means that Character1 instance 10 is the one highlighted.
    /// </summary>
    private static int[] Resaltados(int primero, int cuantos)
    {
        return Enumerable.Range(0, cuantos).Where(i => Uno<Character1>(primero + i).Encima.activeSelf).ToArray();
    }
}
