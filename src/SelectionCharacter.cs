/*
 * Lets the player cycle through eight characters and keeps three matching sets of scene objects in
 * step with the choice. The selected index lives in GameController.Casilla. Start and every Update
 * copy it into contadorChar, and Update activates the one object per set that matches it while
 * deactivating the other seven. SiguienteChar and AtrasChar step the index forward or back with
 * wrap-around and write it straight back to Casilla, so the change appears on the next frame.
 * Juega hides the Characters object when selection is done.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SelectionCharacter : MonoBehaviour
{
    /// <summary>
    /// Its Casilla field holds the selected character index. This component both reads and writes
    /// it, so other code that uses Casilla sees the same choice.
    /// </summary>
    public GameController CasillaPersonaje;
    public GameObject Characters;//Mostrar Personajes

    /// <summary>
    /// First of eight objects in this set. The three sets are matched by position, so index k shows
    /// CHShow0(k+1), Character_k and FaceChar_0(k+1).
    /// </summary>
    public GameObject CHShow01;//Chupro
    public GameObject CHShow02;//Sombra
    public GameObject CHShow03;
    public GameObject CHShow04;
    public GameObject CHShow05;
    public GameObject CHShow06;
    public GameObject CHShow07;
    public GameObject CHShow08;

    /// <summary>
    /// Numbered from 0, unlike the other two sets, which start at 01.
    /// </summary>
    public GameObject Character_0;//Mostrar los personajes
    public GameObject Character_1;
    public GameObject Character_2;
    public GameObject Character_3;
    public GameObject Character_4;
    public GameObject Character_5;
    public GameObject Character_6;
    public GameObject Character_7;

    public GameObject FaceChar_01;//Mostrar las caras
    public GameObject FaceChar_02;
    public GameObject FaceChar_03;
    public GameObject FaceChar_04;
    public GameObject FaceChar_05;
    public GameObject FaceChar_06;
    public GameObject FaceChar_07;
    public GameObject FaceChar_08;

    /// <summary>
    /// Local copy of the selection index. It is overwritten from Casilla in Start and on every
    /// frame, so changing it without also writing Casilla has no lasting effect.
    /// </summary>
    public int contadorChar = 0;

    // Start is called before the first frame update
    void Start()
    {
        // Starts from whatever index Casilla already holds instead of the field's default of 0.
        contadorChar = CasillaPersonaje.Casilla;
        // Makes the selection group visible; Juega hides it again.
        Characters.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Re-reading Casilla each frame keeps the display in step with changes made by the buttons
        // below or by any other code that writes Casilla.
        contadorChar = CasillaPersonaje.Casilla;

        // Each branch sets all 24 objects, so the previous selection is cleared. Values outside
        // 0–7 match no branch and leave the last active objects as they were. The branches use no
        // else, but at most one can match because contadorChar is not changed inside them.
        if (contadorChar == 0)
        {
            CHShow01.SetActive(true);
            CHShow02.SetActive(false);
            CHShow03.SetActive(false);
            CHShow04.SetActive(false);
            CHShow05.SetActive(false);
            CHShow06.SetActive(false);
            CHShow07.SetActive(false);
            CHShow08.SetActive(false);
            Character_0.SetActive(true);
            Character_1.SetActive(false);
            Character_2.SetActive(false);
            Character_3.SetActive(false);
            Character_4.SetActive(false);
            Character_5.SetActive(false);
            Character_6.SetActive(false);
            Character_7.SetActive(false);
            FaceChar_01.SetActive(true);
            FaceChar_02.SetActive(false);
            FaceChar_03.SetActive(false);
            FaceChar_04.SetActive(false);
            FaceChar_05.SetActive(false);
            FaceChar_06.SetActive(false);
            FaceChar_07.SetActive(false);
            FaceChar_08.SetActive(false);

        }
        // Index 1 activates CHShow02, Character_1 and FaceChar_02.
        if (contadorChar == 1)
        {
            CHShow01.SetActive(false);
            CHShow02.SetActive(true);
            CHShow03.SetActive(false);
            CHShow04.SetActive(false);
            CHShow05.SetActive(false);
            CHShow06.SetActive(false);
            CHShow07.SetActive(false);
            CHShow08.SetActive(false);
            Character_0.SetActive(false);
            Character_1.SetActive(true);
            Character_2.SetActive(false);
            Character_3.SetActive(false);
            Character_4.SetActive(false);
            Character_5.SetActive(false);
            Character_6.SetActive(false);
            Character_7.SetActive(false);
            FaceChar_01.SetActive(false);
            FaceChar_02.SetActive(true);
            FaceChar_03.SetActive(false);
            FaceChar_04.SetActive(false);
            FaceChar_05.SetActive(false);
            FaceChar_06.SetActive(false);
            FaceChar_07.SetActive(false);
            FaceChar_08.SetActive(false);
        }
        if (contadorChar == 2)
        {
            CHShow01.SetActive(false);
            CHShow02.SetActive(false);
            CHShow03.SetActive(true);
            CHShow04.SetActive(false);
            CHShow05.SetActive(false);
            CHShow06.SetActive(false);
            CHShow07.SetActive(false);
            CHShow08.SetActive(false);
            Character_0.SetActive(false);
            Character_1.SetActive(false);
            Character_2.SetActive(true);
            Character_3.SetActive(false);
            Character_4.SetActive(false);
            Character_5.SetActive(false);
            Character_6.SetActive(false);
            Character_7.SetActive(false);
            FaceChar_01.SetActive(false);
            FaceChar_02.SetActive(false);
            FaceChar_03.SetActive(true);
            FaceChar_04.SetActive(false);
            FaceChar_05.SetActive(false);
            FaceChar_06.SetActive(false);
            FaceChar_07.SetActive(false);
            FaceChar_08.SetActive(false);
        }
        if (contadorChar == 3)
        {
            CHShow01.SetActive(false);
            CHShow02.SetActive(false);
            CHShow03.SetActive(false);
            CHShow04.SetActive(true);
            CHShow05.SetActive(false);
            CHShow06.SetActive(false);
            CHShow07.SetActive(false);
            CHShow08.SetActive(false);
            Character_0.SetActive(false);
            Character_1.SetActive(false);
            Character_2.SetActive(false);
            Character_3.SetActive(true);
            Character_4.SetActive(false);
            Character_5.SetActive(false);
            Character_6.SetActive(false);
            Character_7.SetActive(false);
            FaceChar_01.SetActive(false);
            FaceChar_02.SetActive(false);
            FaceChar_03.SetActive(false);
            FaceChar_04.SetActive(true);
            FaceChar_05.SetActive(false);
            FaceChar_06.SetActive(false);
            FaceChar_07.SetActive(false);
            FaceChar_08.SetActive(false);
        }
        // Index 4 activates CHShow05, Character_4 and FaceChar_05.
        if (contadorChar == 4)
        {
            CHShow01.SetActive(false);
            CHShow02.SetActive(false);
            CHShow03.SetActive(false);
            CHShow04.SetActive(false);
            CHShow05.SetActive(true);
            CHShow06.SetActive(false);
            CHShow07.SetActive(false);
            CHShow08.SetActive(false);
            Character_0.SetActive(false);
            Character_1.SetActive(false);
            Character_2.SetActive(false);
            Character_3.SetActive(false);
            Character_4.SetActive(true);
            Character_5.SetActive(false);
            Character_6.SetActive(false);
            Character_7.SetActive(false);
            FaceChar_01.SetActive(false);
            FaceChar_02.SetActive(false);
            FaceChar_03.SetActive(false);
            FaceChar_04.SetActive(false);
            FaceChar_05.SetActive(true);
            FaceChar_06.SetActive(false);
            FaceChar_07.SetActive(false);
            FaceChar_08.SetActive(false);
        }
        if (contadorChar == 5)
        {
            CHShow01.SetActive(false);
            CHShow02.SetActive(false);
            CHShow03.SetActive(false);
            CHShow04.SetActive(false);
            CHShow05.SetActive(false);
            CHShow06.SetActive(true);
            CHShow07.SetActive(false);
            CHShow08.SetActive(false);
            Character_0.SetActive(false);
            Character_1.SetActive(false);
            Character_2.SetActive(false);
            Character_3.SetActive(false);
            Character_4.SetActive(false);
            Character_5.SetActive(true);
            Character_6.SetActive(false);
            Character_7.SetActive(false);
            FaceChar_01.SetActive(false);
            FaceChar_02.SetActive(false);
            FaceChar_03.SetActive(false);
            FaceChar_04.SetActive(false);
            FaceChar_05.SetActive(false);
            FaceChar_06.SetActive(true);
            FaceChar_07.SetActive(false);
            FaceChar_08.SetActive(false);
        }
        if (contadorChar == 6)
        {
            CHShow01.SetActive(false);
            CHShow02.SetActive(false);
            CHShow03.SetActive(false);
            CHShow04.SetActive(false);
            CHShow05.SetActive(false);
            CHShow06.SetActive(false);
            CHShow07.SetActive(true);
            CHShow08.SetActive(false);
            Character_0.SetActive(false);
            Character_1.SetActive(false);
            Character_2.SetActive(false);
            Character_3.SetActive(false);
            Character_4.SetActive(false);
            Character_5.SetActive(false);
            Character_6.SetActive(true);
            Character_7.SetActive(false);
            FaceChar_01.SetActive(false);
            FaceChar_02.SetActive(false);
            FaceChar_03.SetActive(false);
            FaceChar_04.SetActive(false);
            FaceChar_05.SetActive(false);
            FaceChar_06.SetActive(false);
            FaceChar_07.SetActive(true);
            FaceChar_08.SetActive(false);
        }
        // Last index: CHShow08, Character_7 and FaceChar_08 are the active ones.
        if (contadorChar == 7)
        {
            CHShow01.SetActive(false);
            CHShow02.SetActive(false);
            CHShow03.SetActive(false);
            CHShow04.SetActive(false);
            CHShow05.SetActive(false);
            CHShow06.SetActive(false);
            CHShow07.SetActive(false);
            CHShow08.SetActive(true);
            Character_0.SetActive(false);
            Character_1.SetActive(false);
            Character_2.SetActive(false);
            Character_3.SetActive(false);
            Character_4.SetActive(false);
            Character_5.SetActive(false);
            Character_6.SetActive(false);
            Character_7.SetActive(true);
            FaceChar_01.SetActive(false);
            FaceChar_02.SetActive(false);
            FaceChar_03.SetActive(false);
            FaceChar_04.SetActive(false);
            FaceChar_05.SetActive(false);
            FaceChar_06.SetActive(false);
            FaceChar_07.SetActive(false);
            FaceChar_08.SetActive(true);
        }
    }

    /// <summary>
    /// Steps forward with wrap-around. From 7 the increment gives 8, which is replaced by 0, so the
    /// sequence runs 0, 1, …, 7, 0.
    /// </summary>
    public void SiguienteChar()
    {
        contadorChar ++;
        // Casilla briefly holds 8, but the wrap below rewrites it within the same call, before any
        // Update can read it.
        CasillaPersonaje.Casilla = contadorChar;
        // Only exactly 8 wraps. A value already above 7 just keeps rising and matches no branch in
        // Update.
        if (contadorChar == 8)
        {
            contadorChar = 0;
            CasillaPersonaje.Casilla = contadorChar;
        }
    }
    /// <summary>
    /// Mirror of SiguienteChar. From 0 the decrement gives -1, which is replaced by 7, so stepping
    /// back from the first character shows the last.
    /// </summary>
    public void AtrasChar()
    {
        contadorChar --;
        CasillaPersonaje.Casilla = contadorChar;
        // Only exactly -1 wraps. A value already below -1 keeps falling.
        if (contadorChar == -1)
        {
            contadorChar = 7;
            CasillaPersonaje.Casilla = contadorChar;
        }
    }
    /// <summary>
    /// Hides the Characters object once the player commits. It does not change Casilla, and Update
    /// keeps toggling the 24 objects each frame.
    /// </summary>
    public void Juega()
    {
        Characters.SetActive(false);
    }
}
