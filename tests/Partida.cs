// What the tests share: they load a scene with the example's own method and play it with the
// example's commands, as a player does, then read the state.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Partida
{
    protected static void Cargar(string escena)
    {
        Escenas.Cargar(escena);
    }

    // The board scene after its first frame, once every Start has run.
    protected static void Jugar()
    {
        Cargar("Juego");
        Ejecutar("frames");
    }

    protected static void Ejecutar(params string[] lineas)
    {
        foreach (string linea in lineas)
        {
            Escenas.Ejecutar(linea);
        }
    }

    protected static T Uno<T>(int n = 0)
    {
        return Escenas.Buscar<T>(n);
    }

    protected static GameController Juego => Uno<GameController>();
    protected static Target Pieza => Uno<Target>();

    // Walks to the next stops one at a time, answers each question and closes it.
    protected static void Paradas(int cuantas, string respuesta = "Correct")
    {
        for (int i = 0; i < cuantas; i++)
        {
            Ejecutar("GameController Siguiente", "frames 40", "Respuestas " + respuesta, "GameController salir");
        }
    }

    protected static int Estrellas(params GameObject[] estrellas)
    {
        return estrellas.Count(e => e.activeSelf);
    }
}
