using UnityEngine;

public class Character1 : MonoBehaviour
{
    public GameObject Encima;
    public GameObject Afuera;
    public GameObject Personaje;
    public int casilla;
    public GameController pasarcasilla;
    public bool Activo;
    public bool Inactivar;
    private bool encima;

    /// <summary>
    /// Hover shows the highlight and the character preview. Exit hides both.
    /// </summary>
    public void OnMouseOver()
    {
        encima = true;
        Encima.SetActive(true);
        Afuera.SetActive(false);
        Personaje.SetActive(true);

    }
    public void OnMouseExit()
    {
        encima = false;
        Encima.SetActive(false);
        Afuera.SetActive(true);
        Personaje.SetActive(false);

    }
    /// <summary>
    /// Update reapplies Encima and Afuera from Activo every frame, so the selected character stays
    /// highlighted after the pointer leaves. A hovered one keeps the hover's highlight.
    /// </summary>
    void Update()
    {
        if(Activo == true)
        {
            Encima.SetActive(true);
            Afuera.SetActive(false);
        }
        if (Activo == false && encima == false)
        {
            Encima.SetActive(false);
            Afuera.SetActive(true);
        }
    }
    /// <summary>
    /// Reports this slot to the controller, whose Update then clears Activo on the others.
    /// </summary>
    public void Clickeando()
    {
        pasarcasilla.Casilla = casilla;
        Activo = true;
    }
}
