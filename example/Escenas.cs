// The example's host part: it builds each scene's objects in code and wires them as the inspector
// would, then turns typed lines into button presses, mouse messages, keys and frames.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Escenas
{
    /// <summary>
    /// Order matters: LoadSceneAsync and LoadLevel take a build index into this array, so 0 is
    /// Menu, 1 is Load and 2 is Juego.
    /// </summary>
    public static readonly string[] Nombres = { "Menu", "Load", "Juego" };

    public static void Cargar(string nombre)
    {
        // Both hooks are set before LoadScene, which clears the scene and calls buildScene at
        // once; scenes the game asks for later come back to Construir through the same hook at the
        // end of a frame.
        Engine.scenesInBuild = Nombres;
        Engine.buildScene = Construir;
        Engine.LoadScene(nombre);
    }

    private static void Construir(string nombre)
    {
        if (nombre == "Menu")
        {
            Menu();
        }
        else if (nombre == "Load")
        {
            Load();
        }
        else if (nombre == "Juego")
        {
            Juego();
        }
        else
        {
            // An unknown name throws after LoadScene has already cleared the previous scene's
            // objects, so the scene is left empty.
            throw new ArgumentException("no hay escena " + nombre);
        }
    }

    private static void Menu()
    {
        AudioFondo audio = Nuevo<AudioFondo>("AudioFondo");
        // The AudioSource goes on the new mute object, not on AudioFondo's own object.
        Objeto(audio, "mute").AddComponent<AudioSource>();
        Nuevo<LoadGame>("LoadGame");
        Nuevo<SalirJuego>("SalirJuego");
        PlayAudio boton = Nuevo<PlayAudio>("PlayAudio");
        boton.sonido = boton.GetComponent<AudioSource>();
    }

    private static void Load()
    {
        LevelLoader cargador = Nuevo<LevelLoader>("LevelLoader");
        // The loading screen starts hidden; the slider, the text and the logo each get an object
        // of their own, named after the field.
        Objeto(cargador, "loadingScreen", false);
        Componente<Slider>(cargador, "slider");
        Componente<Text>(cargador, "progressText");
        Objeto(cargador, "Logo");
    }

    private static void Juego()
    {
        GameController juego = Nuevo<GameController>("GameController");
        Target pieza = Nuevo<Target>("Target");
        // Each side points at the other through two fields, so both names reach the same object.
        juego.estoyenlaestacion = juego.llegue = pieza;
        pieza.actiarjugar = pieza.contador = juego;
        // These objects must exist before the piece, the Premiacion and the PuntuacionFinal below
        // read them from juego's fields; the first list starts hidden and the second shown.
        Objetos(juego, false, "premiacion", "PuntuacionFinal", "Cuadrodedialogo", "Glosarios", "estrella1", "estrella2", "estrella3",
            "estrella4", "Reespuesta1", "Reespuesta2", "Reespuesta3", "Reespuesta4", "Arbol_6", "Arbol_7", "Arbol_8", "Arbol_9", "Arbol_10");
        Objetos(juego, true, "Volumen", "VolumenOff", "JugarOn", "JugarOff", "Botonsiguiente", "Arbol_1", "Arbol_2", "Arbol_3", "Arbol_4", "Arbol_5");
        Textos(juego, "puntuacionestexto", "puntuacionPremiacion", "puntosfinales");
        pieza.Cuadro_de_Dialogo = juego.Cuadrodedialogo;
        pieza.Botonsiguiente = juego.Botonsiguiente;

        // The 38 stops one unit apart on a line, the piece on the first; 35 hidden questions.
        pieza.speed = 5f;
        pieza.velocidad = 1;
        // Poner finds each field by name, so Target needs public fields target0 to target37; a
        // missing one throws NullReferenceException.
        for (int i = 0; i < 38; i++)
        {
            GameObject parada = new GameObject("target" + i);
            parada.transform.position = new Vector3(i, 0f, 0f);
            Poner(pieza, "target" + i, parada.transform);
        }
        pieza.transform.position = pieza.target0.position;
        // Range(1, 35) gives the names Bloque_1_Pregunta_1 to Bloque_1_Pregunta_35, all hidden.
        Objetos(pieza, false, Enumerable.Range(1, 35).Select(i => "Bloque_1_Pregunta_" + i).ToArray());

        Respuestas respuestas = Nuevo<Respuestas>("Respuestas");
        respuestas.puntuacion = juego;
        respuestas.turno = pieza;
        Objetos(respuestas, true, "Escenario", "pregunta", "salir");
        Objetos(respuestas, false, "Correcto", "Incorrecto");

        Premiacion premio = Nuevo<Premiacion>("Premiacion");
        premio.premiaciones = juego.premiacion;
        premio.Puntucionfinal = juego.PuntuacionFinal;
        premio.resetearestacion = pieza;
        premio.restarPremiacion = juego;

        // The component goes on the object already made for juego.PuntuacionFinal, which starts
        // hidden; RunFrame skips behaviours on inactive objects, so its Start waits until that
        // object is shown.
        PuntuacionFinal final = juego.PuntuacionFinal.AddComponent<PuntuacionFinal>();
        final.verpuntuacion = juego;
        Textos(final, "puntuacion");
        Objetos(final, false, "estrella_1", "estrella_2", "estrella_3", "estrella_4", "Mensajes_1", "Mensajes_2", "Mensajes_3", "Mensajes_4", "Mensajes_5");

        RegresarModulo regreso = Nuevo<RegresarModulo>("RegresarModulo");
        regreso.verturno = pieza;
        regreso.regresarTurno = juego;
        pieza.regresa = regreso;

        CambiarPose pose = Nuevo<CambiarPose>("CambiarPose");
        pose.CambiarPoses = pieza;
        pose.x = pose.y = 1f;
        Objeto(pose, "myImage");
        Objeto(pose, "adelante").AddComponent<Renderer>();
        Objeto(pose, "back").AddComponent<Renderer>();

        ActivarAnimacion animacion = Nuevo<ActivarAnimacion>("ActivarAnimacion");
        animacion.llego = juego;
        // The Animator sits on ActivarAnimacion's own object; Ver prints its Walk flag.
        animacion.gameObject.AddComponent<Animator>();

        for (int i = 0; i < 2; i++)
        {
            // Named Mute0 and Mute1; commands reach them as Mute#0 and Mute#1, since Pulsar counts
            // the components of a class in creation order.
            Mute boton = Nuevo<Mute>("Mute" + i);
            boton.conteo = i;
            boton.Volumen = juego;
        }

        SelectionCharacter selector = Nuevo<SelectionCharacter>("SelectionCharacter");
        selector.CasillaPersonaje = juego;
        Objeto(selector, "Characters");
        for (int i = 0; i < 8; i++)
        {
            // CHShow and FaceChar names count from 01 to 08 and Character_ names from 0 to 7, all
            // hidden.
            Objeto(selector, "CHShow0" + (i + 1), false);
            Objeto(selector, "Character_" + i, false);
            Objeto(selector, "FaceChar_0" + (i + 1), false);
            Mouseover retrato = Nuevo<Mouseover>("Mouseover" + i);
            retrato.jugador = i;
            retrato.enviardato = selector;
            // The prefix makes each portrait's object name unique, e.g. Mouseover3.encima, so the
            // eight show apart in Ver.
            Objeto(retrato, "encima", false, retrato.gameObject.name);
        }

        // Needs the GameController made above, since Personajes looks it up as the first one in
        // the scene.
        Personajes(juego, 8);

        // Nombre and MaxInput join the InputField on the field object; the escribir command finds
        // this InputField and this MaxInput as the first of each in the scene.
        InputField campo = Componente<InputField>(juego, "field");
        Nombre nombre = campo.gameObject.AddComponent<Nombre>();
        nombre.iField = campo;
        Textos(nombre, "nombre");
        campo.gameObject.AddComponent<MaxInput>().nameInputField = campo;

        GameController2 juego2 = Nuevo<GameController2>("GameController2");
        Objeto(juego2, "Teclado");
        // Four more Character1 portraits, named GameController2.Character0 to
        // GameController2.Character3, still wired to the first GameController.
        Personajes(juego2, 4);
        Textos(Nuevo<QWrirte>("QWrirte"), "myName");
        Objetos(Nuevo<Mayusculas>("Mayusculas"), true, "Mayusculas2", "Minusculas");
        BorrarField borrar = Nuevo<BorrarField>("BorrarField");
        Objeto(borrar, "borrador");
        Textos(borrar, "cambiar");
    }

    // The Character1 portraits that a controller highlights by its Casilla; a click tells the
    // GameController.
    private static void Personajes(MonoBehaviour controlador, int cuantos)
    {
        // ElementAt throws ArgumentOutOfRangeException if no GameController exists yet.
        GameController juego = Buscar<GameController>(0);
        for (int i = 0; i < cuantos; i++)
        {
            // Poner returns the new component, so it is both stored in the CharacterN field and
            // kept here; it is named e.g. GameController.Character2.
            Character1 personaje = Poner(controlador, "Character" + i, Nuevo<Character1>(controlador.gameObject.name + ".Character" + i));
            personaje.casilla = i;
            personaje.pasarcasilla = juego;
            // Sub-objects take this name as a prefix, e.g. GameController.Character2.Encima; only
            // Afuera starts shown.
            string prefijo = personaje.gameObject.name;
            Objeto(personaje, "Encima", false, prefijo);
            Objeto(personaje, "Afuera", true, prefijo);
            Objeto(personaje, "Personaje", false, prefijo);
        }
    }

    private static T Nuevo<T>(string nombre) where T : Component
    {
        // Each call makes a new GameObject, which joins Engine.objects as it is built.
        return new GameObject(nombre).AddComponent<T>();
    }

    // Sets a field by its name, as the inspector does.
    private static V Poner<V>(object componente, string campo, V valor)
    {
        // GetField with no binding flags sees only public fields, so an unknown or private name
        // returns null and this throws NullReferenceException; a value of the wrong type makes
        // SetValue throw ArgumentException.
        componente.GetType().GetField(campo).SetValue(componente, valor);
        return valor;
    }

    // A new object, named after the field that holds it, in that field.
    private static GameObject Objeto(object componente, string campo, bool activo = true, string prefijo = null)
    {
        // With a prefix the name is e.g. Mouseover3.encima; without one it is just the field name.
        // The active flag is set before the object is stored.
        GameObject objeto = new GameObject(prefijo == null ? campo : prefijo + "." + campo);
        objeto.SetActive(activo);
        return Poner(componente, campo, objeto);
    }

    private static void Objetos(object componente, bool activos, params string[] campos)
    {
        foreach (string campo in campos)
        {
            Objeto(componente, campo, activos);
        }
    }

    private static T Componente<T>(object componente, string campo) where T : Component
    {
        // The object is named after the field only, never prefixed, and stays active.
        return Poner(componente, campo, new GameObject(campo).AddComponent<T>());
    }

    private static void Textos(object componente, params string[] campos)
    {
        foreach (string campo in campos)
        {
            Componente<Text>(componente, campo);
        }
    }

    // The n-th component of a class in the loaded scene, in the order the objects were made.
    public static T Buscar<T>(int n)
    {
        // GetComponents uses OfType, so T may be a base class or an interface; ElementAt throws
        // when fewer than n + 1 match.
        return Engine.objects.SelectMany(o => o.GetComponents<T>()).ElementAt(n);
    }

    // One typed line:
    //   Clase[#n] Metodo [argumento]  a button press or a mouse message on the n-th Clase
    //   escribir [texto]              the name field's text, then MaxInput.LimitString
    //   tecla Escape                  the key is down for the next frame
    //   frames [n]                    runs n frames (one by default)
    //   ver [Clase]                   prints the scene, or the components of one class
    public static void Ejecutar(string linea)
    {
        // Trimming and then splitting into at most two parts keeps spaces inside the argument, so
        // "escribir Ana Maria" sets "Ana Maria". A blank line gives the empty command.
        string[] partes = linea.Trim().Split(' ', 2);
        string argumento = partes.Length > 1 ? partes[1] : null;
        switch (partes[0])
        {
            case "":
                break;
            case "escribir":
                // No argument sets an empty text; LimitString then runs after every set.
                Buscar<InputField>(0).text = argumento ?? "";
                Buscar<MaxInput>(0).LimitString();
                break;
            case "tecla":
                // Enum.Parse throws for a name that is not in KeyCode, and for a missing argument.
                Engine.PressKey(Enum.Parse<KeyCode>(argumento));
                break;
            case "frames":
                // "frames 3" runs three frames; 0 or less runs none; a non-number throws
                // FormatException.
                for (int i = int.Parse(argumento ?? "1"); i > 0; i--)
                {
                    Engine.RunFrame();
                }
                break;
            case "ver":
                Ver(argumento);
                break;
            default:
                // Any other first word is taken as a Clase or Clase#n target.
                Pulsar(partes[0], argumento);
                break;
        }
    }

    private static void Pulsar(string destino, string resto)
    {
        // "Mute#1 Pulsar" splits the target into Mute and 1, then picks the second Mute in
        // creation order.
        string[] clase = destino.Split('#');
        Component componente = Engine.objects.SelectMany(o => o.GetComponents<Component>())
            .Where(c => c.GetType().Name == clase[0]).ElementAt(clase.Length > 1 ? int.Parse(clase[1]) : 0);
        string[] partes = (resto ?? "").Split(' ', 2);
        // Private methods are found too; an overloaded name makes GetMethod throw
        // AmbiguousMatchException.
        MethodInfo metodo = componente.GetType().GetMethod(partes[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        ParameterInfo[] parametros = metodo.GetParameters();
        // Every parameter gets the same argument text, converted with the invariant culture.
        // "Respuestas Correct" calls a method with no parameters, so no text is read; a method
        // taking one int, given "2", gets 2. A method with parameters but no argument text throws
        // IndexOutOfRangeException.
        object[] argumentos = parametros.Select(p => Convert.ChangeType(partes[1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        // Invoke wraps the method's own exception in TargetInvocationException; Programa prints
        // its InnerException.
        metodo.Invoke(componente, argumentos);
    }

    private static void Ver(string clase)
    {
        Console.WriteLine("escena " + Engine.sceneName);
        if (clase == null)
        {
            Console.WriteLine("activos: " + string.Join(", ", Engine.objects.Where(o => o.activeSelf).Select(o => o.name)));
        }
        foreach (GameObject objeto in Engine.objects)
        {
            foreach (Component componente in objeto.GetComponents<Component>())
            {
                Type tipo = componente.GetType();
                // With no class, every component except Transform is printed; with a class, only
                // components whose type name matches exactly.
                if (clase == null ? tipo == typeof(Transform) : tipo.Name != clase)
                {
                    continue;
                }
                // DeclaredOnly lists just the public fields and properties that the component's
                // own class declares, leaving out inherited ones such as gameObject and name.
                var campos = tipo.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly).Select(f => f.Name + "=" + Valor(f.GetValue(componente)))
                    .Concat(tipo.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly).Select(p => p.Name + "=" + Valor(p.GetValue(componente))));
                if (componente is Animator animador)
                {
                    // An Animator keeps its flags private, so Walk is read through GetBool; a flag
                    // never set prints False.
                    campos = campos.Append("Walk=" + animador.GetBool("Walk"));
                }
                Console.WriteLine(objeto.name + " " + tipo.Name + ": " + string.Join(" ", campos));
            }
        }
    }

    private static string Valor(object valor)
    {
        // A component prints as its object's name, and an object gets (off) when it is inactive;
        // strings are quoted, and everything else uses the invariant culture, e.g. 0.5f prints
        // 0.5.
        if (valor is Component componente)
        {
            return componente.gameObject.name;
        }
        if (valor is GameObject objeto)
        {
            return objeto.name + (objeto.activeSelf ? "" : "(off)");
        }
        if (valor == null)
        {
            return "null";
        }
        return valor is string texto ? "\"" + texto + "\"" : Convert.ToString(valor, CultureInfo.InvariantCulture);
    }
}
