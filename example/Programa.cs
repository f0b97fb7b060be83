// The example's start: loads "Menu", or the scene named by its one argument, then runs one typed
// command a line (see Escenas.Ejecutar) until its input ends or the game quits.
using System;
using UnityEngine;

public static class Programa
{
    public static void Main(string[] args)
    {
        Escenas.Cargar(args.Length > 0 ? args[0] : "Menu");
        string linea;
        while (!Engine.quitRequested && (linea = Console.ReadLine()) != null)
        {
            try
            {
                Escenas.Ejecutar(linea);
            }
            catch (Exception error)
            {
                Console.WriteLine("error: " + (error.InnerException ?? error).Message);
            }
        }
    }
}
