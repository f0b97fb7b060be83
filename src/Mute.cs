using UnityEngine;

public class Mute : MonoBehaviour
{
    public int conteo;
    public GameController Volumen;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SumarVolumen()
    {
        // Only 0 and 1 change the controller's volume icons. Other conteo values leave them as
        // they were.
        Volumen.ConteoMute = conteo;
    }
}
