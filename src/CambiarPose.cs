/*
 * Flips and swaps an image from Target's direction flags: each frame it copies izquierda, derecha
 * and atras, then mirrors myImage on X or switches between the adelante and back renderers.
 */
using UnityEngine;

public class CambiarPose : MonoBehaviour
{
    public bool izquierda;
    public bool derecha;
    public bool atras;
    public GameObject myImage;
    public float x;
    public float y;
    public Target CambiarPoses;

    public GameObject adelante;
    Renderer adelanteRender;

    public GameObject back;
    Renderer backRender;

    // Use this for initialization
    void Start()
    {
        
        adelanteRender = adelante.GetComponent<Renderer>();
        backRender = back.GetComponent<Renderer>();

        adelanteRender.enabled = true;
        backRender.enabled = false;

    }

    // Update is called once per frame
    void Update()
    {
        izquierda = CambiarPoses.izquierda;
        derecha = CambiarPoses.derecha;
        atras = CambiarPoses.atras;

        // The three checks are independent and run in order, so later blocks win when several
        // flags are set: izquierda and derecha together leave the scale at (-x, y), and atras
        // always ends with only the back renderer on.
        if (izquierda)
        {
            myImage.transform.localScale = new Vector3(x, y, 1f);

            adelanteRender.enabled = true;
            backRender.enabled = false;
        }
        if (derecha)
        {
            myImage.transform.localScale = new Vector3(-x, y, 1f);
            adelanteRender.enabled = true;
            backRender.enabled = false;
        }
        if (atras)
        {
            adelanteRender.enabled = false;
            backRender.enabled = true;
        }
    }
}
