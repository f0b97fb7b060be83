/*
 * Shows the final score from GameController every frame with one to four stars and a matching
 * message set, picking the tier from fixed thresholds of 250, 500 and 800.
 */
using UnityEngine.UI;
using UnityEngine;

public class PuntuacionFinal : MonoBehaviour
{
    public Text puntuacion;

    public GameObject estrella_1;
    public GameObject estrella_2;
    public GameObject estrella_3;
    public GameObject estrella_4;

    public GameObject Mensajes_1;
    public GameObject Mensajes_2;
    public GameObject Mensajes_3;
    public GameObject Mensajes_4;
    public GameObject Mensajes_5;

    public GameController verpuntuacion;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        puntuacion.text = verpuntuacion.puntuacion.ToString();


        // Tiers run in ascending order and later ones overwrite earlier ones; at exactly 250 both
        // of the first two blocks match and the second wins, giving two stars with Mensajes_1 and
        // Mensajes_3. Example: 600 passes 250 and 500 but not 800, ending with three stars and
        // Mensajes_4.
        if (verpuntuacion.puntuacion <= 250 )
        {
            estrella_1.SetActive(true);
            estrella_2.SetActive(false);
            estrella_3.SetActive(false);
            estrella_4.SetActive(false);

            // Mensajes_1 stays on in every tier; Mensajes_2 appears alongside it only at 250 or
            // below, and only until the next block overrides it at exactly 250.
            Mensajes_1.SetActive(true);
            Mensajes_2.SetActive(true);
            Mensajes_3.SetActive(false);
            Mensajes_4.SetActive(false);
            Mensajes_5.SetActive(false);
            // Logs on every frame while the score is 250 or less.
            Debug.Log(" la puntuacion es menos que 250 o igual ");
        }
        if (verpuntuacion.puntuacion >= 250)
        {
            estrella_1.SetActive(true);
            estrella_2.SetActive(true);
            estrella_3.SetActive(false);
            estrella_4.SetActive(false);

            Mensajes_1.SetActive(true);
            Mensajes_2.SetActive(false);
            Mensajes_3.SetActive(true);
            Mensajes_4.SetActive(false);
            Mensajes_5.SetActive(false);
        }
        if (verpuntuacion.puntuacion >= 500)
        {
            estrella_1.SetActive(true);
            estrella_2.SetActive(true);
            estrella_3.SetActive(true);
            estrella_4.SetActive(false);

            Mensajes_1.SetActive(true);
            Mensajes_2.SetActive(false);
            Mensajes_3.SetActive(false);
            Mensajes_4.SetActive(true);
            Mensajes_5.SetActive(false);
        }
        if (verpuntuacion.puntuacion >= 800)
        {
            estrella_1.SetActive(true);
            estrella_2.SetActive(true);
            estrella_3.SetActive(true);
            estrella_4.SetActive(true);

            Mensajes_1.SetActive(true);
            Mensajes_2.SetActive(false);
            Mensajes_3.SetActive(false);
            Mensajes_4.SetActive(false);
            Mensajes_5.SetActive(true);
        }
    }
}
