/*
 * Drives the question and answer panels for a turn: Start shows the scenario and the question,
 * Correct and Incorrect swap the question for a result panel, and Update restores the question
 * view whenever the shared GameController flag salimos is true. Correct also adds points to
 * GameController.puntuacion, with the amount chosen by Target.Turno. Both answer handlers clear
 * salimos, which stops the per-frame reset until other code sets the flag again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Respuestas : MonoBehaviour
{
    public bool activo;
    public GameObject Escenario;
    public GameObject pregunta;
    public GameObject Correcto;
    public GameObject Incorrecto;
    public GameObject salir;
    /// <summary>
    /// Shared GameController: Update reads its salimos flag, and Correct adds to its puntuacion
    /// total.
    /// </summary>
    public GameController puntuacion;
    /// <summary>
    /// Its Turno value selects how many points Correct adds.
    /// </summary>
    public Target turno;
    public bool ocultar;

    // Start is called before the first frame update
    void Start()
    {
        // Initial layout: scenario and question visible, both result panels hidden. Update repeats
        // this same layout while salimos is true.
        Escenario.SetActive(true);
        pregunta.SetActive(true);
        Correcto.SetActive(false);
        Incorrecto.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
         // The reset runs on every frame while salimos stays true. A result panel shown at that
         // time is hidden again on the next frame, which is why Correct and Incorrect clear the
         // flag.
         if (puntuacion.salimos)
        {
            Escenario.SetActive(true);
            pregunta.SetActive(true);
            Correcto.SetActive(false);
            Incorrecto.SetActive(false);
        }
    }
    public void Correct()
    {
        Correcto.SetActive(true);
        Incorrecto.SetActive(false);
        pregunta.SetActive(false);
        // Clearing salimos here keeps Update from re-showing the question and hiding Correcto on
        // the next frame.
        puntuacion.salimos = false;

        // Turno is checked in four blocks of eight values: 1–8, 11–18, 19–26 and 28–35. In each
        // block the first value adds 10, the next six add 30 and the last adds 60, so correct
        // answers on all eight turns of one block add 10 + 6×30 + 60 = 250. Any other Turno value,
        // such as 9, 10 or 27, leaves the score unchanged, and at most one branch matches per
        // call.
        if ( turno.Turno == 1)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 10; //Salida
        }
        if (turno.Turno == 2)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//1casilla
        }
        if (turno.Turno == 3)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//2casilla
        }
        if (turno.Turno == 4)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//3casilla
        }
        if (turno.Turno == 5)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//4casilla
        }
        if (turno.Turno == 6)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//5casilla
        }
        if (turno.Turno == 7)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//6casilla
        }
        if (turno.Turno == 8)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 60;//7casilla final
        }

        //////////////Contador reverso------------------------------
        if (turno.Turno == 11)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 10; //Salida
        }
        if (turno.Turno == 12)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//1casilla
        }
        if (turno.Turno == 13)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//2casilla
        }
        if (turno.Turno == 14)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//3casilla
        }
        if (turno.Turno == 15)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//4casilla
        }
        if (turno.Turno == 16)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//5casilla
        }
        if (turno.Turno == 17)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//6casilla
        }
        if (turno.Turno == 18)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 60;//7casilla final
        }

        //////////////Tercer Contador adelante------------------------------
        if (turno.Turno == 19)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 10; //Salida
        }
        if (turno.Turno == 20)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//1casilla
        }
        if (turno.Turno == 21)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//2casilla
        }
        if (turno.Turno == 22)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//3casilla
        }
        if (turno.Turno == 23)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//4casilla
        }
        if (turno.Turno == 24)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//5casilla
        }
        if (turno.Turno == 25)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//6casilla
        }
        if (turno.Turno == 26)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 60;//7casilla final
        }

        //////////////4to Contador reverso------------------------------
        if (turno.Turno == 28)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 10; //Salida
        }
        if (turno.Turno == 29)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//1casilla
        }
        if (turno.Turno == 30)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//2casilla
        }
        if (turno.Turno == 31)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//3casilla
        }
        if (turno.Turno == 32)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//4casilla
        }
        if (turno.Turno == 33)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//5casilla
        }
        if (turno.Turno == 34)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 30;//6casilla
        }
        if (turno.Turno == 35)
        {
            puntuacion.puntuacion = puntuacion.puntuacion + 60;//7casilla final
        }
    }

    /// <summary>
    /// Shows only the Incorrecto panel and, like Correct, clears salimos so Update does not restore
    /// the question. The score is left unchanged.
    /// </summary>
    public void Incorrect()
    {
        Correcto.SetActive(false);
        Incorrecto.SetActive(true);
        pregunta.SetActive(false);
        puntuacion.salimos = false;
    }
}
