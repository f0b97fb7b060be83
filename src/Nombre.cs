using UnityEngine.UI;
using UnityEngine;

public class Nombre : MonoBehaviour
{
    public InputField iField;
    public string myName;
    public Text nombre;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copies the input field into the label every frame, so the display follows each
        // keystroke.
        myName = iField.text;
        nombre.text = myName;
    }
}
