/*
 * Runs the main game scene each frame: it maps ConteoMute to the volume icons, marks one of eight
 * Character1 entries active from Casilla, enables the play button once the name field has text,
 * and prints puntuacion. Progress is shared through Target objects: Siguiente bumps Turno and
 * clears llegue.llegue, and Update copies that flag into parar and sets jugar false while it is
 * false. Reaching a station opens the award panel, from salir for stations 1 to 3 and from Update
 * for station 4, filling the target and score texts and choosing stars; Premiacion.Salir closes it
 * and resets the station.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// 0 shows Volumen and hides VolumenOff, 1 does the reverse, and any other value leaves both as
    /// they were; Mute.SumarVolumen writes it.
    /// </summary>
    public int ConteoMute;
    //Configuracion.
    public GameObject Volumen;
    public GameObject VolumenOff;

    //premiaciones.
    public Target estoyenlaestacion;
    public GameObject premiacion;
    /// <summary>
    /// Copy of puntuacion taken when an award panel opens; the star tiers compare against this
    /// copy.
    /// </summary>
    public int puntos;
    public GameObject PuntuacionFinal;

    //FinalPuntacion.
    public GameObject estrella1;
    public GameObject Reespuesta1;
    public GameObject estrella2;
    public GameObject Reespuesta2;
    public GameObject estrella3;
    public GameObject Reespuesta3;
    public GameObject estrella4;
    public GameObject Reespuesta4;

    //llegodelasestaciones;

    public bool estoydandopuntaucion;

    public bool espera;
    public bool pudesseguir;

    //botones del inicio
    public bool ingresanombre;
    /// <summary>
    /// Update swaps JugarOn and JugarOff every frame by whether field holds text, and ingresanombre
    /// records the same result.
    /// </summary>
    public GameObject JugarOn;
    public GameObject JugarOff;
    public InputField field;

    //puntuacion
    public int puntuacion;
    //recorrido;
    public int Turno;
    //arrancamos el recorrido
    public bool jugar;
    // mostramos la puntuacion
    public Text puntuacionestexto;
    public Text puntuacionPremiacion;
    //la cateda de las estaciones
    public Text puntosfinales;
    /// <summary>
    /// Target score for the station being awarded, shown in puntosfinales: 250, 500 and 750 for
    /// stations 1 to 3, and 1000 for station 4.
    /// </summary>
    private int finales;
    //saber cuando valla del 9 al 18 bloque que vamos
    public int Bloques;
    public int Bloque1Finalizado;
    public Target llegue;
    /// <summary>
    /// Copy of llegue.llegue refreshed each frame; ActivarAnimacion stops the walk animation while
    /// it is true.
    /// </summary>
    public bool parar;
    /// <summary>
    /// One-frame latch set by the station 4 block and read near the top of the next Update, before
    /// that block runs again.
    /// </summary>
    public bool mostarModulo;
    public GameObject Cuadrodedialogo;
    public GameObject Botonsiguiente;
    //musica
    public GameObject mute;

    //Glosario

    public GameObject Glosarios;
    public bool Glosarioactivo;

    // SelecionCharacter
    public GameObject Arbol_1;
    public GameObject Arbol_2;
    public GameObject Arbol_3;
    public GameObject Arbol_4;
    public GameObject Arbol_5;
    public GameObject Arbol_6;
    public GameObject Arbol_7;
    public GameObject Arbol_8;
    public GameObject Arbol_9;
    public GameObject Arbol_10;

    /// <summary>
    /// Set true by Start and Siguiente and false whenever an award panel opens or Escape is handled
    /// in salir.
    /// </summary>
    public bool salimos;

    /// <summary>
    /// Index of the active character, 0 to 7; Character1.Clickeando writes it. Any other value
    /// leaves every Activo flag as it was last set.
    /// </summary>
    public int Casilla;
    public Character1 Character0;
    public Character1 Character1;
    public Character1 Character2;
    public Character1 Character3;
    public Character1 Character4;
    public Character1 Character5;
    public Character1 Character6;
    public Character1 Character7;

    /// <summary>
    /// Puts the scene in its opening state with both award panels hidden and play disabled;
    /// llegue.llegue is set true, so Update's copy in parar starts true.
    /// </summary>
    private void Start()
    {
        PuntuacionFinal.SetActive(false);
        salimos = true;
        

        premiacion.SetActive(false);
        JugarOff.SetActive(true);
        JugarOn.SetActive(false);
        ingresanombre = false;
        jugar = true;
        puntuacion = 0;
        Turno = 0;
        llegue.llegue = true;
    }
    public void Update()
    {
        if (ConteoMute == 0)
        {
            Volumen.SetActive(true);
            VolumenOff.SetActive(false);
        }
        if (ConteoMute == 1)
        {
            Volumen.SetActive(false);
            VolumenOff.SetActive(true);
        }
        // Each branch sets Activo true on exactly one entry and false on the other seven, and
        // Character1.Update keeps that entry highlighted. Example: clicking the entry whose
        // casilla is 3 sets Casilla to 3, so this frame Character3 becomes the only active one.
        if (Casilla == 0)
        {
            Character0.Activo = true;
            Character1.Activo = false;
            Character2.Activo = false;
            Character3.Activo = false;
            Character4.Activo = false;
            Character5.Activo = false;
            Character6.Activo = false;
            Character7.Activo = false;


        }
        if (Casilla == 1)
        {
            Character0.Activo = false;
            Character1.Activo = true;
            Character2.Activo = false;
            Character3.Activo = false;
            Character4.Activo = false;
            Character5.Activo = false;
            Character6.Activo = false;
            Character7.Activo = false;
        }
        if (Casilla == 2)
        {
            Character0.Activo = false;
            Character1.Activo = false;
            Character2.Activo = true;
            Character3.Activo = false;
            Character4.Activo = false;
            Character5.Activo = false;
            Character6.Activo = false;
            Character7.Activo = false;
        }
        if (Casilla == 3)
        {
            Character0.Activo = false;
            Character1.Activo = false;
            Character2.Activo = false;
            Character3.Activo = true;
            Character4.Activo = false;
            Character5.Activo = false;
            Character6.Activo = false;
            Character7.Activo = false;
        }
        if (Casilla == 4)
        {
            Character0.Activo = false;
            Character1.Activo = false;
            Character2.Activo = false;
            Character3.Activo = false;
            Character4.Activo = true;
            Character5.Activo = false;
            Character6.Activo = false;
            Character7.Activo = false;
        }
        if (Casilla == 5)
        {
            Character0.Activo = false;
            Character1.Activo = false;
            Character2.Activo = false;
            Character3.Activo = false;
            Character4.Activo = false;
            Character5.Activo = true;
            Character6.Activo = false;
            Character7.Activo = false;
        }
        if (Casilla == 6)
        {
            Character0.Activo = false;
            Character1.Activo = false;
            Character2.Activo = false;
            Character3.Activo = false;
            Character4.Activo = false;
            Character5.Activo = false;
            Character6.Activo = true;
            Character7.Activo = false;
        }
        if (Casilla == 7)
        {
            Character0.Activo = false;
            Character1.Activo = false;
            Character2.Activo = false;
            Character3.Activo = false;
            Character4.Activo = false;
            Character5.Activo = false;
            Character6.Activo = false;
            Character7.Activo = true;
        }

        // Escape calls salir only while jugar is false, that is, while the piece moves or an award
        // is shown, and the glossary is closed; with the glossary open, Escape closes only that.
        if (jugar == false && Glosarioactivo == false)
        {
           if(Input.GetKeyDown(KeyCode.Escape))
            {
                salir();
            }
              

        }

        if (Glosarioactivo == true)
        {
            if(Input.GetKeyDown(KeyCode.Escape))
            {
                Glosarios.SetActive(false);
                Glosarioactivo = false;
            }
        }

        // The station 4 block below sets mostarModulo, so salir runs once on the next frame.
        if (mostarModulo == true)
        {
            // At station 4 salir falls to its else branch, so this shows Botonsiguiente, hides
            // Cuadrodedialogo and sets jugar true; the station 4 block below then sets jugar false
            // and the latch again for as long as estacion stays 4.
            salir();
            mostarModulo = false;
        }


        // Any non-empty text counts, including a lone space, so the play button turns on as soon
        // as one character is typed.
        if (field.text == "")
        {
            ingresanombre = false;
            JugarOn.SetActive(false);
            JugarOff.SetActive(true);
        }
        else
        {
            ingresanombre = true;
            JugarOn.SetActive(true);
            JugarOff.SetActive(false);
        }

        puntuacionestexto.text = puntuacion.ToString();

        parar = llegue.llegue;

        // This only ever clears jugar; it becomes true again through salir's else branch, the
        // Escape check in salir, Premiacion.Salir or Start. With jugar false, Siguiente does
        // nothing and Escape can reach salir.
        if (parar == false)
        {

            jugar = false;

        }

        // Station 4 is awarded here against a 1000 target, with tiers checked in ascending order
        // so later matches overwrite earlier ones. Example: 900 passes 800 and 880, showing three
        // stars. Scores below 800 show one.
        if (estoyenlaestacion.estacion == 4)
        {
            premiacion.SetActive(true);
            finales = 1000;
            puntosfinales.text = finales.ToString();
            puntuacionPremiacion.text = puntuacion.ToString();
            puntos = puntuacion;
            estoydandopuntaucion = true;
            if (puntos < 800)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(false);
                estrella3.SetActive(false);
                estrella4.SetActive(false);
            }
            if (puntos >= 800)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(true);
                estrella3.SetActive(false);
                estrella4.SetActive(false);
            }
            if (puntos >= 880)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(true);
                estrella3.SetActive(true);
                estrella4.SetActive(false);
            }
            if (puntos >= 950)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(true);
                estrella3.SetActive(true);
                estrella4.SetActive(true);
            }
            mostarModulo = true;
            jugar = false;
            // As in salir for stations 1 to 3, only the Reespuesta object matching the station is
            // shown.
            Reespuesta1.SetActive(false);
            Reespuesta2.SetActive(false);
            Reespuesta3.SetActive(false);
            Reespuesta4.SetActive(true);
            salimos = false;
        }
    }
    /// <summary>
    /// Starts one move only when jugar is true: it advances Turno, clears llegue.llegue and sets
    /// llegue.temporizador. When Update next copies that false flag into parar, jugar is forced
    /// false, so further presses are ignored until something sets jugar true again.
    /// </summary>
    public void Siguiente()
    {   
        if (jugar == true)
        {

            Turno++;
            llegue.llegue = false;
            llegue.temporizador = true;
            salimos = true;
        }
    }



    /// <summary>
    /// Closes the dialog and shows Botonsiguiente, then for stations 1 to 3 opens the award panel
    /// with that station's target, score, stars and Reespuesta object and sets jugar false. Update
    /// calls it on Escape and through the mostarModulo latch.
    /// </summary>
    public void salir()
    {
        Botonsiguiente.SetActive(true);
        Cuadrodedialogo.SetActive(false);
        if (estoyenlaestacion.estacion == 1)
        {
            premiacion.SetActive(true);
            finales = 250;
            puntosfinales.text = finales.ToString();
            puntuacionPremiacion.text = puntuacion.ToString();
            puntos = puntuacion;
            estoydandopuntaucion = true;
            Reespuesta1.SetActive(true);
            Reespuesta2.SetActive(false);
            Reespuesta3.SetActive(false);
            Reespuesta4.SetActive(false);
            // Station 1 tiers: 50 matches both of the first two checks and the later one wins with
            // two stars; 150 gives three and 220 all four. Example: 160 passes 50 and 150 but not
            // 220, so three stars show.
            if (puntos <= 50)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(false);
                estrella3.SetActive(false);
                estrella4.SetActive(false);
            }
            if (puntos >= 50)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(true);
                estrella3.SetActive(false);
                estrella4.SetActive(false);
            }
            if (puntos >= 150)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(true);
                estrella3.SetActive(true);
                estrella4.SetActive(false);
            }
            if (puntos >= 220)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(true);
                estrella3.SetActive(true);
                estrella4.SetActive(true);
            }
            jugar = false;
            // Only station 1 touches the Arbol objects, hiding Arbol_1 to Arbol_5 and showing
            // Arbol_6 to Arbol_10.
            Arbol_1.SetActive(false);
            Arbol_2.SetActive(false);
            Arbol_3.SetActive(false);
            Arbol_4.SetActive(false);
            Arbol_5.SetActive(false);
            Arbol_6.SetActive(true);
            Arbol_7.SetActive(true);
            Arbol_8.SetActive(true);
            Arbol_9.SetActive(true);
            Arbol_10.SetActive(true);
            salimos = false;
        }
        else if (estoyenlaestacion.estacion == 2)
        {
            premiacion.SetActive(true);
            finales = 500;
            puntosfinales.text = finales.ToString();
            puntuacionPremiacion.text = puntuacion.ToString();
            puntos = puntuacion;
            estoydandopuntaucion = true;
            // Station 2 tiers: under 350 one star, 350 two, 400 three, 480 four. Example: 420
            // stops after the 400 check with three stars.
            if (puntos < 350)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(false);
                estrella3.SetActive(false);
                estrella4.SetActive(false);
            }
            if (puntos >= 350)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(true);
                estrella3.SetActive(false);
                estrella4.SetActive(false);
            }
            if (puntos >= 400)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(true);
                estrella3.SetActive(true);
                estrella4.SetActive(false);
            }
            if (puntos >= 480)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(true);
                estrella3.SetActive(true);
                estrella4.SetActive(true);
            }
            jugar = false;
            Reespuesta1.SetActive(false);
            Reespuesta2.SetActive(true);
            Reespuesta3.SetActive(false);
            Reespuesta4.SetActive(false);
            salimos = false;
        }
        else if (estoyenlaestacion.estacion == 3)
        {
            premiacion.SetActive(true);
            finales = 750;
            puntosfinales.text = finales.ToString();
            puntuacionPremiacion.text = puntuacion.ToString();
            puntos = puntuacion;
            estoydandopuntaucion = true;
            // Station 3 tiers: under 550 one star, 550 two, 600 three, 680 four. Example: 690
            // reaches the last check and shows all four.
            if (puntos < 550)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(false);
                estrella3.SetActive(false);
                estrella4.SetActive(false);
            }
            if (puntos >= 550)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(true);
                estrella3.SetActive(false);
                estrella4.SetActive(false);
            }
            if (puntos >= 600)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(true);
                estrella3.SetActive(true);
                estrella4.SetActive(false);
            }
            if (puntos >= 680)
            {
                estrella1.SetActive(true);
                estrella2.SetActive(true);
                estrella3.SetActive(true);
                estrella4.SetActive(true);
            }
            jugar = false;
            Reespuesta1.SetActive(false);
            Reespuesta2.SetActive(false);
            Reespuesta3.SetActive(true);
            Reespuesta4.SetActive(false);
            salimos = false;
        }
        else
        {
            // Away from stations 1 to 3, salir ends with jugar true.
            jugar = true;
        }

        // When salir runs from the Escape branch of Update, GetKeyDown is still true in the same
        // frame, so once estoydandopuntaucion is true this sets jugar back to true right after the
        // station block set it false.
        if(estoydandopuntaucion == true)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                jugar = true;
                salimos = false;
            }
        }
    }

    public void Correct()
    {
        
    }

    /// <summary>
    /// Opens the glossary only while it is closed, so repeated calls change nothing; SalirGlosario
    /// and Escape in Update close it.
    /// </summary>
    public void Glosario()
    {
        if(Glosarioactivo == false)
        {
            Glosarios.SetActive(true);
            Glosarioactivo = true;
        }
       
    }
    public void SalirGlosario()
    {
        Glosarios.SetActive(false);
        Glosarioactivo = false;
    }

}
