/*
 * Returns play to the start of the current station: RegresaraModulo sets the matching Modulo flag,
 * rewinds GameController.Turno to that station's first turn (0, 8, 18 or 26), sets
 * Target.velocidad to 1000 and restores puntuacion. Station 1 restores its own saved score, and
 * stations 2 to 4 restore the score saved for the station before.
 */
using UnityEngine;

public class RegresarModulo : MonoBehaviour
{
    public bool Modulo1;
    public bool Modulo2;
    public bool Modulo3;
    public bool Modulo4;
    public Target verturno;
    public int Turno;
    public GameController regresarTurno;
    // Update is called once per frame
    void Update()
    {
        // Turno mirrors Target.estacion each frame, not GameController's turn counter.
        Turno = verturno.estacion;

    }
    public void RegresaraModulo()
    {
        if(verturno.estacion == 1)
        {
            Modulo1 = true;
            Modulo2 = false;
            Modulo3 = false;
            Modulo4 = false;
            regresarTurno.Turno = 0;
            verturno.velocidad = 1000; 
            regresarTurno.puntuacion = verturno.PuntuacionModulo1;
        }

        if (verturno.estacion == 2)
        {
            Modulo1 = false;
            Modulo2 = true;
            Modulo3 = false;
            Modulo4 = false;
            regresarTurno.Turno = 8;
            verturno.velocidad = 1000;
            // From station 2 up, the current station's slot is overwritten with the previous one,
            // so a repeated return finds the same starting score. Example at station 3:
            // PuntuacionModulo3 and puntuacion both become PuntuacionModulo2.
            verturno.PuntuacionModulo2 = verturno.PuntuacionModulo1;
            regresarTurno.puntuacion = verturno.PuntuacionModulo1;
        }
        if (verturno.estacion == 3)
        {
            Modulo1 = false;
            Modulo2 = false;
            Modulo3 = true;
            Modulo4 = false;
            regresarTurno.Turno = 18;
            verturno.velocidad = 1000;
            verturno.PuntuacionModulo3 = verturno.PuntuacionModulo2;
            regresarTurno.puntuacion = verturno.PuntuacionModulo2;
        }
        if (verturno.estacion == 4)
        {
            Modulo1 = false;
            Modulo2 = false;
            Modulo3 = false;
            Modulo4 = true;
            regresarTurno.Turno = 26;
            verturno.velocidad = 1000;
            verturno.PuntuacionModulo4 = verturno.PuntuacionModulo3;
            regresarTurno.puntuacion = verturno.PuntuacionModulo3;
        }
    }
}
