/*
 * Moves this object along a fixed route of 38 waypoints, one per value of the shared
 * GameController's Turno, and opens quiz questions on arrival. Each frame Update copies Turno from
 * contador, steps toward that turn's waypoint, and checks for arrival. On arrival, if temporizador
 * has been set, it hides the next button, opens the dialog and leaves one question visible, either
 * inline or through MostrarPregunta, then clears temporizador. Some waypoints close a module by
 * copying the running score and raising estacion. Others advance the controller's Turno directly
 * or change the three direction flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// MonoBehaviour, so Unity calls Start once before the first Update and then calls Update once per
/// frame while the component is enabled.
/// </summary>
public class Target : MonoBehaviour
{
    /// <summary>
    /// PuntuacionModulo1 to 3 hold copies of contador.puntuacion taken when the last question of
    /// modules 1, 2 and 3 opens. velocidad multiplies the step only on turns 0, 1, 8, 10, 18 and
    /// 26, and arriving at waypoints 0, 8, 11, 18 or 26 sets it back to 1.
    /// </summary>
    public int PuntuacionModulo1, PuntuacionModulo2, PuntuacionModulo3, PuntuacionModulo4, velocidad;
    /// <summary>
    /// Stage counter: Start sets 0, and arrivals at waypoints 8, 18, 26 and 37 raise it to 1, 2, 3
    /// and 4.
    /// </summary>
    public int estacion;
    /// <summary>
    /// Used only to write Turno ahead on pass-through waypoints (9, 10, 27, 36 and 37), so the
    /// route continues without a question.
    /// </summary>
    public GameController actiarjugar;
    /// <summary>
    /// Waypoints indexed by Turno, so target0 belongs to turn 0 and target37 to turn 37. Turn 38
    /// reuses target37, which makes target37 the final resting point.
    /// </summary>
    public Transform target0, target1, target2, target3, target4, target5, target6, target7, target8;
    public Transform target9, target10, target11;
    public Transform target12, target13, target14, target15, target16, target17, target18, target19, target20;
    public Transform target21, target22, target23, target24, target25, target26, target27, target28, target29, target30;
    public Transform target31, target32, target33, target34, target35, target36, target37;
    /// <summary>
    /// Dialog container shown together with every question.
    /// </summary>
    public GameObject Cuadro_de_Dialogo;
    /// <summary>
    /// Question panels. Turns 0 to 8 toggle only panels 1 to 8 inline. MostrarPregunta toggles
    /// panels from 1 up to its ultima argument and leaves the rest untouched.
    /// </summary>
    public GameObject Bloque_1_Pregunta_1, Bloque_1_Pregunta_2, Bloque_1_Pregunta_3, Bloque_1_Pregunta_4, Bloque_1_Pregunta_5, Bloque_1_Pregunta_6, Bloque_1_Pregunta_7, Bloque_1_Pregunta_8, Bloque_1_Pregunta_9, Bloque_1_Pregunta_10;
    public GameObject Bloque_1_Pregunta_11, Bloque_1_Pregunta_12, Bloque_1_Pregunta_13, Bloque_1_Pregunta_14, Bloque_1_Pregunta_15, Bloque_1_Pregunta_16, Bloque_1_Pregunta_17, Bloque_1_Pregunta_18, Bloque_1_Pregunta_19, Bloque_1_Pregunta_20;
    public GameObject Bloque_1_Pregunta_21, Bloque_1_Pregunta_22, Bloque_1_Pregunta_23, Bloque_1_Pregunta_24, Bloque_1_Pregunta_25, Bloque_1_Pregunta_26, Bloque_1_Pregunta_27, Bloque_1_Pregunta_28, Bloque_1_Pregunta_29, Bloque_1_Pregunta_30;
    public GameObject Bloque_1_Pregunta_31, Bloque_1_Pregunta_32, Bloque_1_Pregunta_33, Bloque_1_Pregunta_34, Bloque_1_Pregunta_35;

    /// <summary>
    /// Base speed in world units per second, since it is multiplied by Time.deltaTime.
    /// </summary>
    public float speed;
    /// <summary>
    /// llegue is set true on every arrival and is never cleared in this class. temporizador gates
    /// opening a question: the arrival branch opens one only while it is true and then sets it
    /// false, so the question opens once until something sets it true again.
    /// </summary>
    public bool llegue, temporizador;
    /// <summary>
    /// Read every frame for Turno and read for the score; the score is reset on turn 0 and copied
    /// at module ends.
    /// </summary>
    public GameController contador;

    /// <summary>
    /// Working copy of the turn; it is overwritten from contador at the start of every Update.
    /// </summary>
    public int Turno;
    /// <summary>
    /// Hidden whenever a question opens. This class never shows it again.
    /// </summary>
    public GameObject Botonsiguiente;

    /// <summary>
    /// Direction flags. Every assignment in this class leaves exactly one of the three true. Start
    /// picks derecha.
    /// </summary>
    public bool izquierda, derecha, atras;
    /// <summary>
    /// Initial state: stage 0, facing flag derecha.
    /// </summary>
    private void Start()
    {
        estacion = 0;
        izquierda = false;
        derecha = true;
        atras = false;
    }
    public RegresarModulo regresa;
    private bool regresas;
    void Update()
    {
        regresas = regresa;
        // Increments made to Turno below change only this field, not contador.Turno, so they last
        // for the rest of the current frame only. The next frame starts again from the
        // controller's value.
        Turno = contador.Turno;
        // The turn checks are separate ifs rather than else-ifs. After a block does Turno += 1,
        // the following block also runs in the same frame and moves one step toward the next
        // waypoint.
        if (Turno == 0)
        {
            // Distance covered this frame. For example, with speed 2, a 0.02 s frame and velocidad
            // 3, the step is 2 × 0.02 × 3 = 0.12 units. MoveTowards never overshoots, so the last
            // step lands exactly on the waypoint.
            float step = speed * Time.deltaTime * velocidad;
            // The Vector3 positions are implicitly narrowed to Vector2 and widened back, so this
            // object's z becomes 0 after every move.
            transform.position = Vector2.MoveTowards(transform.position, target0.position, step);
            // Unity's Vector3 == is an approximate comparison that includes z, so arrival is
            // detected only when the waypoint's z matches the 0 the move leaves.
            if (transform.position == target0.position)
            {
                llegue = true;
                velocidad = 1;
                // Turn 0 starts the quiz by clearing the controller's running score every frame
                // the object sits on target0.
                contador.puntuacion = 0;
                if (temporizador == true)
                {
                    // Same effect as MostrarPregunta(1, 8): button hidden, dialog shown, panel 1
                    // active and panels 2 to 8 hidden. Panels 9 to 35 are not touched.
                    Botonsiguiente.SetActive(false);
                    Cuadro_de_Dialogo.SetActive(true);
                    Bloque_1_Pregunta_1.SetActive(true);
                    Bloque_1_Pregunta_2.SetActive(false);
                    Bloque_1_Pregunta_3.SetActive(false);
                    Bloque_1_Pregunta_4.SetActive(false);
                    Bloque_1_Pregunta_5.SetActive(false);
                    Bloque_1_Pregunta_6.SetActive(false);
                    Bloque_1_Pregunta_7.SetActive(false);
                    Bloque_1_Pregunta_8.SetActive(false);
                    // temporizador is cleared before the increment, so this question opens only
                    // once even though arrival stays true on later frames.
                    temporizador = false;
                    // Local only. Because the turn-1 block below also shows panel 1, the bump to 1
                    // within this frame keeps the same panel on screen.
                    Turno += 1;
                    if (llegue == true)
                    {
                        velocidad = 1;
                    }
                }
            }
        }
        // Turn 1 opens panel 1 again, so the first two waypoints both show the first question.
        if (Turno == 1)
        {
            float step = speed * Time.deltaTime * velocidad;
            transform.position = Vector2.MoveTowards(transform.position, target1.position, step);
            if (transform.position == target1.position)
            {
                llegue = true;
                if (temporizador == true)
                {

                    Botonsiguiente.SetActive(false);
                    Cuadro_de_Dialogo.SetActive(true);
                    Bloque_1_Pregunta_1.SetActive(true);
                    Bloque_1_Pregunta_2.SetActive(false);
                    Bloque_1_Pregunta_3.SetActive(false);
                    Bloque_1_Pregunta_4.SetActive(false);
                    Bloque_1_Pregunta_5.SetActive(false);
                    Bloque_1_Pregunta_6.SetActive(false);
                    Bloque_1_Pregunta_7.SetActive(false);
                    Bloque_1_Pregunta_8.SetActive(false);
                    temporizador = false;
                    Turno += 1;
                }
            }
        }
        if (Turno == 2)
        {
            // From turn 2 on, most turns ignore velocidad, so any multiplier set elsewhere has no
            // effect on them.
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target2.position, step);
            if (transform.position == target2.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    Botonsiguiente.SetActive(false);
                    Cuadro_de_Dialogo.SetActive(true);
                    Bloque_1_Pregunta_2.SetActive(true);
                    Bloque_1_Pregunta_1.SetActive(false);
                    Bloque_1_Pregunta_3.SetActive(false);
                    Bloque_1_Pregunta_4.SetActive(false);
                    Bloque_1_Pregunta_5.SetActive(false);
                    Bloque_1_Pregunta_6.SetActive(false);
                    Bloque_1_Pregunta_7.SetActive(false);
                    Bloque_1_Pregunta_8.SetActive(false);
                    temporizador = false;
                    Turno += 1;
                }
            }
        }
        if (Turno == 3)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target3.position, step);
            if (transform.position == target3.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    Botonsiguiente.SetActive(false);
                    Cuadro_de_Dialogo.SetActive(true);
                    Bloque_1_Pregunta_3.SetActive(true);
                    Bloque_1_Pregunta_1.SetActive(false);
                    Bloque_1_Pregunta_2.SetActive(false);
                    Bloque_1_Pregunta_4.SetActive(false);
                    Bloque_1_Pregunta_5.SetActive(false);
                    Bloque_1_Pregunta_6.SetActive(false);
                    Bloque_1_Pregunta_7.SetActive(false);
                    Bloque_1_Pregunta_8.SetActive(false);
                    temporizador = false;
                    Turno += 1;
                }
            }
        }
        if (Turno == 4)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target4.position, step);
            if (transform.position == target4.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    Botonsiguiente.SetActive(false);
                    Cuadro_de_Dialogo.SetActive(true);
                    Bloque_1_Pregunta_4.SetActive(true);
                    Bloque_1_Pregunta_1.SetActive(false);
                    Bloque_1_Pregunta_2.SetActive(false);
                    Bloque_1_Pregunta_3.SetActive(false);
                    Bloque_1_Pregunta_5.SetActive(false);
                    Bloque_1_Pregunta_6.SetActive(false);
                    Bloque_1_Pregunta_7.SetActive(false);
                    Bloque_1_Pregunta_8.SetActive(false);
                    temporizador = false;
                    Turno += 1;
                }
            }
        }
        if (Turno == 5)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target5.position, step);
            if (transform.position == target5.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    Botonsiguiente.SetActive(false);
                    Cuadro_de_Dialogo.SetActive(true);
                    // Panels are listed out of order here, but only panel 5 ends up active.
                    Bloque_1_Pregunta_4.SetActive(false);
                    Bloque_1_Pregunta_1.SetActive(false);
                    Bloque_1_Pregunta_2.SetActive(false);
                    Bloque_1_Pregunta_3.SetActive(false);
                    Bloque_1_Pregunta_5.SetActive(true);
                    Bloque_1_Pregunta_6.SetActive(false);
                    Bloque_1_Pregunta_7.SetActive(false);
                    Bloque_1_Pregunta_8.SetActive(false);
                    temporizador = false;
                    Turno += 1;
                }
            }
        }
        if (Turno == 6)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target6.position, step);
            if (transform.position == target6.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    Botonsiguiente.SetActive(false);
                    Cuadro_de_Dialogo.SetActive(true);
                    Bloque_1_Pregunta_4.SetActive(false);
                    Bloque_1_Pregunta_1.SetActive(false);
                    Bloque_1_Pregunta_2.SetActive(false);
                    Bloque_1_Pregunta_3.SetActive(false);
                    Bloque_1_Pregunta_5.SetActive(false);
                    Bloque_1_Pregunta_6.SetActive(true);
                    Bloque_1_Pregunta_7.SetActive(false);
                    Bloque_1_Pregunta_8.SetActive(false);
                    temporizador = false;
                    Turno += 1;
                }
            }
        }
        if (Turno == 7)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target7.position, step);
            if (transform.position == target7.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    Botonsiguiente.SetActive(false);
                    Cuadro_de_Dialogo.SetActive(true);
                    Bloque_1_Pregunta_4.SetActive(false);
                    Bloque_1_Pregunta_1.SetActive(false);
                    Bloque_1_Pregunta_2.SetActive(false);
                    Bloque_1_Pregunta_3.SetActive(false);
                    Bloque_1_Pregunta_5.SetActive(false);
                    Bloque_1_Pregunta_6.SetActive(false);
                    Bloque_1_Pregunta_7.SetActive(true);
                    Bloque_1_Pregunta_8.SetActive(false);
                    temporizador = false;
                    Turno += 1;
                }
            }
        }
        if (Turno == 8)
        {
            float step = speed * Time.deltaTime * velocidad;
            transform.position = Vector2.MoveTowards(transform.position, target8.position, step);
            if (transform.position == target8.position)
            {
                llegue = true;
                // Reset on arrival, even before temporizador is set, so a boosted approach to
                // target8 ends at normal speed.
                velocidad = 1;
                if (temporizador == true)
                {
                    Botonsiguiente.SetActive(false);
                    Cuadro_de_Dialogo.SetActive(true);
                    Bloque_1_Pregunta_4.SetActive(false);
                    Bloque_1_Pregunta_1.SetActive(false);
                    Bloque_1_Pregunta_2.SetActive(false);
                    Bloque_1_Pregunta_3.SetActive(false);
                    Bloque_1_Pregunta_5.SetActive(false);
                    Bloque_1_Pregunta_6.SetActive(false);
                    Bloque_1_Pregunta_7.SetActive(false);
                    Bloque_1_Pregunta_8.SetActive(true);
                    temporizador = false;
                    Turno += 1;
                    // End of module 1: panel 8 is the last inline question. The stage moves to 1
                    // and the current score is kept as the module 1 result.
                    estacion = 1;
                    PuntuacionModulo1 = contador.puntuacion;
                }
            }
        }
        if (Turno == 9)
        {
            float step = speed*Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position,target9.position, step);
            if(transform.position == target9.position)
            {
                // Pass-through waypoint: no question. Writing Turno + 1 (10) to the controller
                // moves the route on once the object reaches target9.
                actiarjugar.Turno = Turno+1;
                izquierda = true;
                derecha = false;
                atras = false;
            }
        }
        // Also a pass-through waypoint: it pushes the controller to 11 and switches the flags to
        // atras.
        if (Turno == 10)
        {
            float step = speed * Time.deltaTime*velocidad;
            transform.position = Vector2.MoveTowards(transform.position, target10.position, step);
            if (transform.position == target10.position)
            {
                actiarjugar.Turno = Turno + 1;
                izquierda = false;
                derecha = false;
                atras = true;
            }
        }
        if (Turno == 11)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target11.position, step);
            if (transform.position == target11.position)
            {
                llegue = true;
                velocidad = 1;
                if (temporizador == true)
                {
                    // From here the shared helper is used. Panel 9 is shown and panels 1 to 27
                    // other than 9 are hidden, while 28 to 35 keep their state.
                    MostrarPregunta(9, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 12)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target12.position, step);
            if (transform.position == target12.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(10, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 13)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target13.position, step);
            if (transform.position == target13.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(11, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 14)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target14.position, step);
            if (transform.position == target14.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(12, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 15)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target15.position, step);
            if (transform.position == target15.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(13, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 16)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target16.position, step);
            if (transform.position == target16.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(14, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 17)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target17.position, step);
            if (transform.position == target17.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(15, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 18)
        {
            float step = speed * Time.deltaTime * velocidad;
            transform.position = Vector2.MoveTowards(transform.position, target18.position, step);
            if (transform.position == target18.position)
            {
                llegue = true;
                velocidad = 1;
                // No Turno += 1 here, so the turn-19 block does not run in this frame.
                if (temporizador == true)
                {
                    // Panel 16 closes module 2: the stage becomes 2, the flags switch to izquierda
                    // and the score is stored as the module 2 result.
                    MostrarPregunta(16, 27);
                    estacion = 2;
                    izquierda = true;
                    derecha = false;
                    atras = false;
                    PuntuacionModulo2 = contador.puntuacion;
                }
            }
        }
        if (Turno == 19)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target19.position, step);
            if (transform.position == target19.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    // Like turn 18, this block opens panel 17 without the local increment.
                    MostrarPregunta(17, 27);
                }
            }
        }
        if (Turno == 20)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target20.position, step);
            if (transform.position == target20.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(18, 27);
                    Turno += 1;
                    // After panel 18 opens, the flags return to derecha.
                    izquierda = false;
                    derecha = true;
                    atras = false;
                }
            }
        }
        if (Turno == 21)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target21.position, step);
            if (transform.position == target21.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(19, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 22)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target22.position, step);
            if (transform.position == target22.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(20, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 23)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target23.position, step);
            if (transform.position == target23.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(21, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 24)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target24.position, step);
            if (transform.position == target24.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(22, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 25)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target25.position, step);
            if (transform.position == target25.position)
            {
                llegue = true;
                // While the object waits at target25 these are set every frame. The izquierda
                // values below last only for the frame in which the question opens, unless the
                // controller has moved past 25 by the next frame.
                izquierda = false;
                derecha = true;
                atras = false;
                if (temporizador == true)
                {
                    MostrarPregunta(23, 27);
                    Turno += 1;
                    izquierda = true;
                    derecha = false;
                    atras = false;
                }
            }
        }
        if (Turno == 26)
        {
            float step = speed * Time.deltaTime * velocidad;
            transform.position = Vector2.MoveTowards(transform.position, target26.position, step);
            if (transform.position == target26.position)
            {
                llegue = true;
                velocidad = 1;
                if (temporizador == true)
                {
                    MostrarPregunta(24, 27);
                    Turno += 1;
                    // Panel 24 closes module 3: the stage becomes 3 and the score is stored as the
                    // module 3 result.
                    estacion = 3;
                    PuntuacionModulo3 = contador.puntuacion;
                }
            }
        }
        if (Turno == 27)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target27.position, step);
            if (transform.position == target27.position)
            {
                // Pass-through waypoint that pushes the controller to 28 and sets izquierda.
                actiarjugar.Turno = Turno + 1;
                izquierda = true;
                derecha = false;
                atras = false;
            }
        }
        if (Turno == 28)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target28.position, step);
            if (transform.position == target28.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(25, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 29)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target29.position, step);
            if (transform.position == target29.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(26, 27);
                    Turno += 1;
                    // After panel 26 opens, the flags switch to atras.
                    izquierda = false;
                    derecha = false;
                    atras = true;
                }
            }
        }
        if (Turno == 30)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target30.position, step);
            if (transform.position == target30.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(27, 27);
                    Turno += 1;
                }
            }
        }
        if (Turno == 31)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target31.position, step);
            if (transform.position == target31.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    // ultima grows to 35 here, so panels 28 to 35 are now managed as well and
                    // panel 28 is the only visible one.
                    MostrarPregunta(28, 35);
                    Turno += 1;
                }
            }
        }
        if (Turno == 32)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target32.position, step);
            if (transform.position == target32.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(29, 35);
                    Turno += 1;
                }
            }
        }
        if (Turno == 33)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target33.position, step);
            if (transform.position == target33.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(30, 35);
                    Turno += 1;
                }
            }
        }
        if (Turno == 34)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target34.position, step);
            if (transform.position == target34.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    MostrarPregunta(31, 35);
                    Turno += 1;
                }
            }
        }
        if (Turno == 35)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target35.position, step);
            if (transform.position == target35.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    // With ultima 32, panel 32 is shown, panels 1 to 31 are hidden and 33 to 35
                    // keep their previous state.
                    MostrarPregunta(32, 32);
                    Turno += 1;
                }
            }
        }
        if (Turno == 36)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target36.position, step);
            if (transform.position == target36.position)
            {
                // Pass-through waypoint that pushes the controller to 37.
                actiarjugar.Turno = Turno + 1;
            }
        }
        if (Turno == 37)
        {
            float step = speed * Time.deltaTime;
            transform.position = Vector2.MoveTowards(transform.position, target37.position, step);
            if (transform.position == target37.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    // temporizador is cleared directly because no question opens here. Arrival
                    // then writes turn 38 to the controller and sets the final stage 4.
                    temporizador = false;
                    actiarjugar.Turno = Turno + 1;
                    estacion = 4;
                }
            }
        }
        if (Turno == 38)
        {
            float step = speed * Time.deltaTime;
            // Turn 38 moves back toward target37, so the object stays on the last waypoint. On
            // each temporizador set it only reasserts stage 4.
            transform.position = Vector2.MoveTowards(transform.position, target37.position, step);
            if (transform.position == target37.position)
            {
                llegue = true;
                if (temporizador == true)
                {
                    estacion = 4;
                }
            }
        }
    }

    // Oculta el boton siguiente, abre el cuadro de dialogo y deja visible solo la pregunta indicada
    // entre las preguntas 1..ultima.
    private void MostrarPregunta(int activa, int ultima)
    {
        // The array is rebuilt on every call. Index i holds panel i + 1, so a panel number maps to
        // index number - 1, and the 35 entries cap ultima at 35.
        GameObject[] bloques =
        {
            Bloque_1_Pregunta_1, Bloque_1_Pregunta_2, Bloque_1_Pregunta_3, Bloque_1_Pregunta_4, Bloque_1_Pregunta_5,
            Bloque_1_Pregunta_6, Bloque_1_Pregunta_7, Bloque_1_Pregunta_8, Bloque_1_Pregunta_9, Bloque_1_Pregunta_10,
            Bloque_1_Pregunta_11, Bloque_1_Pregunta_12, Bloque_1_Pregunta_13, Bloque_1_Pregunta_14, Bloque_1_Pregunta_15,
            Bloque_1_Pregunta_16, Bloque_1_Pregunta_17, Bloque_1_Pregunta_18, Bloque_1_Pregunta_19, Bloque_1_Pregunta_20,
            Bloque_1_Pregunta_21, Bloque_1_Pregunta_22, Bloque_1_Pregunta_23, Bloque_1_Pregunta_24, Bloque_1_Pregunta_25,
            Bloque_1_Pregunta_26, Bloque_1_Pregunta_27, Bloque_1_Pregunta_28, Bloque_1_Pregunta_29, Bloque_1_Pregunta_30,
            Bloque_1_Pregunta_31, Bloque_1_Pregunta_32, Bloque_1_Pregunta_33, Bloque_1_Pregunta_34, Bloque_1_Pregunta_35
        };
        Botonsiguiente.SetActive(false);
        Cuadro_de_Dialogo.SetActive(true);
        // For example, MostrarPregunta(9, 27) visits indices 0 to 26 and activates only index 8,
        // which is panel 9. If activa is above ultima, every visited panel is hidden.
        for (int i = 0; i < ultima; i++)
        {
            // i + 1 == activa converts the zero-based index back to the one-based panel number, so
            // one SetActive call both shows and hides panels.
            bloques[i].SetActive(i + 1 == activa);
        }
        // Clearing the flag here stops the caller's arrival branch from reopening the panel on
        // later frames until temporizador is set true again.
        temporizador = false;
    }
}
