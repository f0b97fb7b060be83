using UnityEngine;
using UnityEngine.UI;//Importar la libreria de UI para unity

public class MaxInput : MonoBehaviour {
    public InputField nameInputField;

    private string lastTypedString = "";
    // saber cual fue la última cadena y que pueda guardar esa cadena
    private bool canType = true; 
    // Si es verdadera, puede escribir, si es falsa no puede escribir
    
    //Limita el tamaño de las palabras.
    public void LimitString()
    {
        // Once a call sees more than 32 characters, canType turns false. Later calls then stop
        // updating lastTypedString and restore it instead, until the text is 32 characters or
        // shorter again.
        string fieldString = nameInputField.text;

        if (canType && fieldString.Length <= 32)
        {
            //obtiene la última cadena escrita
            lastTypedString = fieldString;
        }

        //Si la longitud de la cadena es mayor que 32
        if (fieldString.Length > 32)
        {
            //conjunto de cadenas de texto de entrada a última cadena escrita
            nameInputField.text = lastTypedString;
            //No puedes escribir más
            canType = false;
        }
        else
        {
            //sí puedes escribir
            canType = true;
        }
    }
}
