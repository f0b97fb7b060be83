/*
 * Salir closes the award panel, saves GameController.puntuacion into the Target score slot for the
 * current station 1 to 4, shows Puntucionfinal at station 4, then resets estacion to 0 and jugar
 * to true.
 */
using UnityEngine;

public class Premiacion : MonoBehaviour
{
    public GameObject premiaciones;
    public GameObject Puntucionfinal;

    public Target resetearestacion;
    public GameController restarPremiacion;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Salir()
    {
        premiaciones.SetActive(false);
        if(resetearestacion.estacion == 1)
        {
            resetearestacion.PuntuacionModulo1 = restarPremiacion.puntuacion;
        }
        
        if (resetearestacion.estacion == 2)
        {
            resetearestacion.PuntuacionModulo2 = restarPremiacion.puntuacion ;
        }
        if (resetearestacion.estacion == 3)
        {
            resetearestacion.PuntuacionModulo3 = restarPremiacion.puntuacion;
        }
        if (resetearestacion.estacion == 4)
        {
            Puntucionfinal.SetActive(true);
            resetearestacion.PuntuacionModulo4 = restarPremiacion.puntuacion;
        }


        // With estacion at 0, GameController stops reopening the station 4 award on later frames
        // and its salir takes the else branch.
        resetearestacion.estacion = 0;
        restarPremiacion.jugar = true;
    }
}
