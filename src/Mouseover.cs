/*
 * Shows encima while hovered until clicked; a click latches selecionado so later exits leave
 * encima as it is, and writes jugador into enviardato.CasillaPersonaje.Casilla.
 */
using UnityEngine;

public class Mouseover : MonoBehaviour
{
    public int jugador;
    public SelectionCharacter enviardato;
    public GameObject encima;
    public bool selecionado;
    void Start()
    {
        
    }

    void OnMouseOver()
    {
        if (!selecionado)
        {
            encima.SetActive(true);
            Debug.Log("Esoy encima");
        }
        
    }
    void OnMouseExit()
    {
        if (!selecionado)
        {
            encima.SetActive(false);
            selecionado = false;
        }
            
    }
    void OnMouseDown()
    {
        selecionado = true;
        enviardato.CasillaPersonaje.Casilla = jugador;
    }
}
