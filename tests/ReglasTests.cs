// The rules and branches that the jobs rest on, each once.
using UnityEngine;
using Xunit;

public class ReglasTests : Partida
{
    /// <summary>
    /// Each row sets the turn directly and answers correctly once: turns 9 and 27 expect no points,
    /// and the others expect 10, 30 or 60.
    /// </summary>
    [Theory]
    [InlineData(1, 10)]
    [InlineData(4, 30)]
    [InlineData(8, 60)]
    [InlineData(9, 0)]
    [InlineData(11, 10)]
    [InlineData(14, 30)]
    [InlineData(18, 60)]
    [InlineData(19, 10)]
    [InlineData(22, 30)]
    [InlineData(26, 60)]
    [InlineData(27, 0)]
    [InlineData(28, 10)]
    [InlineData(31, 30)]
    [InlineData(35, 60)]
    public void Respuesta_correcta_da_los_puntos_de_su_casilla(int turno, int puntos)
    {
        Jugar();
        Juego.Turno = turno;
        Ejecutar("frames", "Respuestas Correct");
        Assert.Equal(puntos, Juego.puntuacion);
    }

    /// <summary>
    /// Rows walk through each station's star levels: station 1 needs 50 points for two stars, 150
    /// for three and 220 for four, and the target text is 250 × the station number.
    /// </summary>
    [Theory]
    [InlineData(1, 49, 1, "250")]
    [InlineData(1, 50, 2, "250")]
    [InlineData(1, 150, 3, "250")]
    [InlineData(1, 220, 4, "250")]
    [InlineData(2, 349, 1, "500")]
    [InlineData(2, 350, 2, "500")]
    [InlineData(2, 400, 3, "500")]
    [InlineData(2, 480, 4, "500")]
    [InlineData(3, 549, 1, "750")]
    [InlineData(3, 550, 2, "750")]
    [InlineData(3, 600, 3, "750")]
    [InlineData(3, 680, 4, "750")]
    [InlineData(4, 799, 1, "1000")]
    [InlineData(4, 800, 2, "1000")]
    [InlineData(4, 880, 3, "1000")]
    [InlineData(4, 950, 4, "1000")]
    public void Estacion_da_estrellas_por_sus_niveles(int estacion, int puntos, int estrellas, string meta)
    {
        Jugar();
        GameController juego = Juego;
        Pieza.estacion = estacion;
        juego.puntuacion = puntos;
        // Stations 1 to 3 reach the award through the salir command; station 4 needs only a frame.
        Ejecutar(estacion < 4 ? "GameController salir" : "frames");
        Assert.True(juego.premiacion.activeSelf);
        Assert.Equal(meta, juego.puntosfinales.text);
        Assert.Equal(estrellas, Estrellas(juego.estrella1, juego.estrella2, juego.estrella3, juego.estrella4));
    }

    [Theory]
    [InlineData(249, 1, 2)]
    [InlineData(250, 2, 3)]
    [InlineData(500, 3, 4)]
    [InlineData(800, 4, 5)]
    public void Puntuacion_final_da_estrellas_y_mensaje_por_sus_niveles(int puntos, int estrellas, int mensaje)
    {
        Jugar();
        // Turn 38 at station 4 sets up the end of the board before Premiacion Salir; the frame
        // lets the PuntuacionFinal behaviour start once its object is shown.
        Juego.Turno = 38;
        Juego.puntuacion = puntos;
        Pieza.estacion = 4;
        Ejecutar("Premiacion Salir", "frames");
        PuntuacionFinal final = Uno<PuntuacionFinal>();
        Assert.Equal(puntos.ToString(), final.puntuacion.text);
        Assert.Equal(estrellas, Estrellas(final.estrella_1, final.estrella_2, final.estrella_3, final.estrella_4));
        // Exactly two of the five messages are on, one of them Mensajes_n, where n is one more
        // than the star count in every row.
        Assert.Equal(2, Estrellas(final.Mensajes_1, final.Mensajes_2, final.Mensajes_3, final.Mensajes_4, final.Mensajes_5));
        // The message field is read by reflection because its name is built from the row.
        Assert.True(((GameObject)typeof(PuntuacionFinal).GetField("Mensajes_" + mensaje).GetValue(final)).activeSelf);
    }

    [Fact]
    public void Selector_da_la_vuelta_en_los_dos_sentidos()
    {
        Jugar();
        SelectionCharacter selector = Uno<SelectionCharacter>();
        // Going back from the first portrait wraps to Character_7, and going forward from there
        // wraps to Character_0.
        Ejecutar("SelectionCharacter AtrasChar", "frames");
        Assert.True(selector.Character_7.activeSelf);
        Assert.False(selector.Character_0.activeSelf);
        Ejecutar("SelectionCharacter SiguienteChar", "frames");
        Assert.True(selector.Character_0.activeSelf);
        Assert.False(selector.Character_7.activeSelf);
    }

    [Fact]
    public void Nombre_no_pasa_de_32_caracteres_y_vuelve_al_ultimo_valido()
    {
        Jugar();
        // 32 characters are kept; 33 fall back to the previous 32; after 34, a short valid name is
        // taken as typed.
        string largo = new string('a', 32);
        Ejecutar("escribir " + largo);
        Assert.Equal(largo, Juego.field.text);
        Ejecutar("escribir " + largo + "b");
        Assert.Equal(largo, Juego.field.text);
        Ejecutar("escribir " + largo + "bc", "escribir Ana");
        Assert.Equal("Ana", Juego.field.text);
    }

    [Theory]
    [InlineData(RuntimePlatform.WindowsEditor, true)]
    [InlineData(RuntimePlatform.LinuxPlayer, false)]
    public void Teclado_solo_en_el_editor_de_Windows(RuntimePlatform plataforma, bool visible)
    {
        // Application.platform is static and outlives the test, so it is restored in finally; it
        // is set before Jugar so that the first frame's Start sees it.
        Application.platform = plataforma;
        try
        {
            Jugar();
        }
        finally
        {
            Application.platform = RuntimePlatform.LinuxPlayer;
        }
        Assert.Equal(visible, Uno<GameController2>().Teclado.activeSelf);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Escape_cierra_la_pregunta_solo_con_el_juego_parado(bool jugando)
    {
        Jugar();
        Ejecutar("GameController Siguiente", "frames 40");
        Juego.jugar = jugando;
        // The key counts as down only for the frame that follows, since RunFrame clears the keys
        // at the end of each frame.
        Ejecutar("tecla Escape", "frames");
        Assert.Equal(jugando, Pieza.Cuadro_de_Dialogo.activeSelf);
        Assert.Equal(!jugando, Pieza.Botonsiguiente.activeSelf);
    }

    [Fact]
    public void Siguiente_no_hace_nada_mientras_la_pieza_camina()
    {
        Jugar();
        // The second Siguiente comes one frame after the first, while the piece walks; the piece
        // still ends on target1, one step away, with Turno at 1.
        Ejecutar("GameController Siguiente", "frames", "GameController Siguiente", "frames 40");
        Assert.Equal(1, Juego.Turno);
        Assert.Equal(Pieza.target1.position, Pieza.transform.position);
    }
}
