/*
 * Contador increments conteo, and Update wraps 2 back to 0 before showing Minusculas at 0 or
 * Mayusculas2 at 1, so each call toggles between the two.
 */
using UnityEngine.UI;
using UnityEngine;

public class Mayusculas : MonoBehaviour
{
    public int conteo;
    public bool AcivarMayusculas;
    public GameObject Mayusculas2;
    public GameObject Minusculas;
    void Start()
    {

    }
    void Update()
    {
        if(conteo == 2)
        {
            conteo = 0;
        }
        if (conteo == 0)
        {
            Minusculas.SetActive(true);
            Mayusculas2.SetActive(false);
        }
        if (conteo == 1)
        {
            // AcivarMayusculas is only ever set to false, here.
            AcivarMayusculas = false;
            Minusculas.SetActive(false);
            Mayusculas2.SetActive(true);
        }
    }
    public void Contador()
    {
        conteo++;
    }
}
