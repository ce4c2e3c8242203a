/*
 * These tests drive each gameplay script in isolation. A test builds bare game objects with the
 * helpers it inherits from Escena, then calls pointer handlers directly or sends OnTriggerEnter2D
 * with SendMessage. It advances time with Host.Frame or Correr and then asserts on component
 * state. Much of the state the scripts share is in static fields such as MoverElravel.inicia,
 * Puntos.puntos and SceneManager.loadedScene. A test therefore sets the statics it depends on, for
 * example inicia = 1 before anything should move. The loaded scene name, input, PlayerPrefs and
 * Android calls can all be read back directly, which is how the tests check them.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job of the game, through its own scripts on the engine stand-in.
/// </summary>
public class Trabajos : Escena
{
    [Fact]
    public void ElegirPersonaje()
    {
        // The three selection scripts are handled alike. Each gets its SonidoTocado object created
        // inactive, so showing it can be detected through activeSelf.
        JalmeraTocado jalmera = Objeto().AddComponent<JalmeraTocado>();
        ElravelTocado elravel = Objeto().AddComponent<ElravelTocado>();
        DaltabexTocado daltabex = Objeto().AddComponent<DaltabexTocado>();
        jalmera.SonidoTocado = Objeto(false);
        elravel.SonidoTocado = Objeto(false);
        daltabex.SonidoTocado = Objeto(false);

        // Elravel and Daltabex are pressed together to show that their static flags are
        // independent. Both flags rise and both sounds show, and releasing clears both flags
        // again.
        elravel.OnPointerDown(null);
        daltabex.OnPointerDown(null);
        Assert.True(ElravelTocado.ElravelJuega && DaltabexTocado.DaltabexJuega && elravel.SonidoTocado.activeSelf && daltabex.SonidoTocado.activeSelf);
        elravel.OnPointerUp(null);
        daltabex.OnPointerUp(null);
        Assert.False(ElravelTocado.ElravelJuega || DaltabexTocado.DaltabexJuega);
        jalmera.OnPointerDown(null);
        Assert.True(JalmeraTocado.JalmeraJuega && jalmera.SonidoTocado.activeSelf);

        // Only Jalmera's flag is still set when the detector runs. After one frame the detector
        // must activate only the Jalmera player object, hide the other two, record "Jalmera" and
        // clear the flag it consumed.
        DetectorJugador detector = Objeto().AddComponent<DetectorJugador>();
        detector.ActivarJugadorJalmera = Objeto(false);
        detector.ActivarJugadorElravel = Objeto();
        detector.ActivarJugadorDaltabex = Objeto();
        Host.Frame(0.25f);
        Assert.True(detector.ActivarJugadorJalmera.activeSelf);
        Assert.False(detector.ActivarJugadorElravel.activeSelf || detector.ActivarJugadorDaltabex.activeSelf);
        Assert.Equal("Jalmera", DetectorJugador.JugadorInstanciado);
        Assert.False(JalmeraTocado.JalmeraJuega);
    }

    [Fact]
    public void EmpezarDesdeLaSeleccion()
    {
        // The camera carries the tag "MainCamera" and an already-playing AudioSource, so the test
        // can check that pressing the selection button stops the menu music.
        GameObject camara = Objeto(true, "MainCamera");
        camara.AddComponent<Camera>();
        AudioSource musica = camara.AddComponent<AudioSource>();
        musica.Play();
        SelecionJugardor seleccion = Objeto().AddComponent<SelecionJugardor>();
        AudioSource click = seleccion.gameObject.AddComponent<AudioSource>();
        seleccion.pulsado = Boton();
        seleccion.loadingScreenBG = Objeto(false);
        seleccion.textLoading = Objeto(false).AddComponent<Text>();

        // A frame with no press must not load anything. The later load of "game" is therefore
        // caused by the press alone.
        Host.Frame(0.25f);
        Assert.Null(SceneManager.loadedScene);
        // One press plus one frame is enough for the whole sequence: the click sound plays, the
        // music stops, the loading background and text appear with "Cargando...", and the "game"
        // scene loads.
        seleccion.pulsado.OnPointerDown(null);
        Host.Frame(0.25f);
        Assert.True(click.isPlaying);
        Assert.False(musica.isPlaying);
        Assert.True(seleccion.loadingScreenBG.activeSelf && seleccion.textLoading.gameObject.activeSelf);
        Assert.Equal("Cargando...", seleccion.textLoading.text);
        Assert.Equal("game", SceneManager.loadedScene);
    }

    [Fact]
    public void CerrarInstruccionesYContarHastaLaCarrera()
    {
        // The button returned by Boton already has all the canvases it toggles. Instructions are
        // switched on, and a contador3 is attached to the countdown canvas so the countdown runs
        // once that canvas is shown.
        ElementoInteractivo boton = Boton();
        boton.canvaInstrucciones.SetActive(true);
        boton.canvaCont3.AddComponent<contador3>();

        // pulsado holds only between down and up. Releasing is what hides the instructions and
        // shows the pause button, mission, score, image, countdown and touch canvases.
        boton.OnPointerDown(null);
        Assert.True(boton.pulsado);
        boton.OnPointerUp(null);
        Assert.False(boton.pulsado);
        Assert.All(new[] { boton.BotonPausa, boton.reto, boton.puntos, boton.image, boton.canvaCont3, boton.activarCanvaTouch }, objeto => Assert.True(objeto.activeSelf));
        Assert.False(boton.canvaInstrucciones.activeSelf);

        // A worked trace of the countdown: after 2.75 s inicia is still 3, and at 3 s it becomes
        // 1. At that point ActivarFondo is set and the countdown canvas hides itself.
        Correr(2.75f);
        Assert.Equal(3, MoverElravel.inicia);
        Correr(0.25f);
        Assert.Equal(1, MoverElravel.inicia);
        Assert.True(contador3.ActivarFondo);
        Assert.False(boton.canvaCont3.activeSelf);
    }

    [Fact]
    public void BotonesEnPantalla()
    {
        // Each of the three touch buttons keeps its own static pulsado, set on pointer down and
        // cleared on pointer up.
        ElementoInteractivoBotons saltar = Objeto().AddComponent<ElementoInteractivoBotons>();
        ElementoInteractivoBotonsDerecha derecha = Objeto().AddComponent<ElementoInteractivoBotonsDerecha>();
        ElementoInteractivoBotonsIzquierda izquierda = Objeto().AddComponent<ElementoInteractivoBotonsIzquierda>();
        saltar.OnPointerDown(null);
        derecha.OnPointerDown(null);
        izquierda.OnPointerDown(null);
        Assert.True(ElementoInteractivoBotons.pulsado && ElementoInteractivoBotonsDerecha.pulsado && ElementoInteractivoBotonsIzquierda.pulsado);
        saltar.OnPointerUp(null);
        derecha.OnPointerUp(null);
        izquierda.OnPointerUp(null);
        Assert.False(ElementoInteractivoBotons.pulsado || ElementoInteractivoBotonsDerecha.pulsado || ElementoInteractivoBotonsIzquierda.pulsado);

        DetectorDeBoton detector = Objeto().AddComponent<DetectorDeBoton>();
        // Each assignment in the initializer stores the button on the detector and also collects
        // it in the array. The same instances can then be pressed and released in a loop.
        ElementoInteractivo[] botones = { detector.BotonSaltar = Boton(), detector.BotonIzquierda = Boton(), detector.BotonDerecha = Boton() };
        foreach (ElementoInteractivo boton in botones) boton.OnPointerDown(null);
        // The detector copies button state into its statics only when a frame runs. That is why a
        // frame follows both the press and the release.
        Host.Frame(0.25f);
        Assert.True(DetectorDeBoton.SaltarPulsado && DetectorDeBoton.IzquierdaPulsado && DetectorDeBoton.DerechaPulsado);
        foreach (ElementoInteractivo boton in botones) boton.OnPointerUp(null);
        Host.Frame(0.25f);
        Assert.False(DetectorDeBoton.SaltarPulsado || DetectorDeBoton.IzquierdaPulsado || DetectorDeBoton.DerechaPulsado);
    }

    [Fact]
    public void CorrerYDesplazarElFondo()
    {
        // MoverElravel needs the object to be tagged "Player". Scroll uses the Renderer on its own
        // object, whose texture offset is read back below.
        GameObject jugador = Objeto(true, "Player");
        jugador.AddComponent<MoverElravel>();
        Scroll scroll = Objeto().AddComponent<Scroll>();
        Renderer fondo = scroll.gameObject.AddComponent<Renderer>();
        scroll.velocidad = 0.375f;

        // MoverElravel.inicia is not set to 1 here. The assertion requires the player's x and the
        // texture offset to sum to zero after half a second.
        Host.Frame(0.5f);
        Assert.Equal(0, jugador.transform.position.x + fondo.material.mainTextureOffset.x);
        Assert.False(MoverElravel.ElravelMoviendose);

        MoverElravel.inicia = 1;
        // Worked number: 1.5 s of running ends at x = 3.75, which is 2.5 units per second. The
        // same 2.5 is the speed that regresarMenu restores in VolverAlMenu.
        Correr(1.5f, 0.5f);
        Assert.Equal(3.75f, jugador.transform.position.x);
        Assert.True(MoverElravel.ElravelMoviendose);
        Assert.Equal(0.125f, fondo.material.mainTextureOffset.x);
    }

    [Fact]
    public void CamarasSiguenAlJugador()
    {
        GameObject jugador = Objeto(true, "Player");
        // The player is at x 2. One frame must put the Daltabex and Jalmera cameras at x 5 with y
        // 1 and z −10 kept. The Elravel camera must also reach x 5 but move to z −8.
        jugador.transform.position = new Vector3(2, 5, 0);
        Transform[] camaras = { Objeto().AddComponent<CamaraDaltabex>().transform, Objeto().AddComponent<CamaraJalmera>().transform, Objeto().AddComponent<CamaraElravel>().transform };
        foreach (Transform camara in camaras) camara.position = new Vector3(0, 1, -10);

        Host.Frame(0.25f);
        Assert.Equal(new Vector3(5, 1, -10), camaras[0].position);
        Assert.Equal(new Vector3(5, 1, -10), camaras[1].position);
        Assert.Equal(new Vector3(5, 1, -8), camaras[2].position);
        // CamaraElravel.modo selects the height. Mode 2 gives y −7. Mode 3 with mar.enMar set
        // gives y 0 and clears mar.enMar.
        CamaraElravel.modo = 2;
        Host.Frame(0.25f);
        Assert.Equal(new Vector3(5, -7, -8), camaras[2].position);
        CamaraElravel.modo = 3;
        mar.enMar = true;
        Host.Frame(0.25f);
        Assert.Equal(new Vector3(5, 0, -8), camaras[2].position);
        Assert.False(mar.enMar);

        // Once the "Player" tag is removed, the cameras no longer find the player. Moving it to x
        // 20 leaves every camera at x 5.
        jugador.tag = "Untagged";
        jugador.transform.position = new Vector3(20, 5, 0);
        Host.Frame(0.25f);
        Assert.All(camaras, camara => Assert.Equal(5, camara.position.x));
    }

    [Fact]
    public void Plataformas()
    {
        GeneradorPlataformas generador = Objeto().AddComponent<GeneradorPlataformas>();
        generador.obj = new[] { Prefab("Piso") };
        // Setting the minimum and maximum to the same value fixes the spawn interval at 1 s. The
        // first platform appears within the first half second, at the generator's position.
        generador.tiempoMin = generador.tiempoMax = 1;
        generador.transform.position = new Vector3(4, 1, 0);
        Host.Frame(0.5f);
        GameObject plataforma = Assert.Single(GameObject.FindGameObjectsWithTag("Piso"));
        Assert.Equal(new Vector3(4, 1, 0), plataforma.transform.position);
        Correr(1);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Piso").Length);
        // A deactivated generator spawns nothing more. Three further seconds leave the count at
        // two.
        generador.gameObject.SetActive(false);
        Correr(3);
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Piso").Length);

        // The Destructor destroys what enters its trigger. Unity's overloaded == makes the
        // destroyed platform compare equal to null after the next frame.
        Objeto().AddComponent<Destructor>().SendMessage("OnTriggerEnter2D", plataforma.AddComponent<Collider2D>());
        Host.Frame(0.25f);
        Assert.True(plataforma == null);
        Assert.Single(GameObject.FindGameObjectsWithTag("Piso"));

        // Instanciar must produce exactly one "Bloque" within a second, at its own x of 7.
        Instanciar instanciar = Objeto().AddComponent<Instanciar>();
        instanciar.prefab = Prefab("Bloque").transform;
        instanciar.transform.position = new Vector3(7, 0, 0);
        Correr(1);
        Assert.Equal(7, Assert.Single(GameObject.FindGameObjectsWithTag("Bloque")).transform.position.x);
    }

    [Fact]
    public void BarrilDelCamino()
    {
        GeneradorObstaculos barril = Barril();
        barril.transform.position = new Vector3(6, 0, 0);
        barril.PosicionDelMensaje.transform.position = new Vector3(6, 2, 0);
        barril.AnimBarril.AddComponent<DestruirAnimBarril>().tiempo = 1;
        // A trace of the barrel: the player touches it with points 5, mission 2 running with 7,
        // and mission 3 holding 9. It takes 2 from each of the first two counters, giving 3 and 5,
        // and leaves puntos4 at 9.
        Puntos.puntos = 5;
        controlPuntos.mision2Inicia = true;
        puntosMision2.puntos2 = 7;
        puntosMision3.puntos4 = 9;

        barril.SendMessage("OnTriggerEnter2D", Contacto("Player"));
        Assert.Equal(3, Puntos.puntos);
        Assert.Equal(5, puntosMision2.puntos2);
        Assert.Equal(9, puntosMision3.puntos4);
        Assert.True(barril.audioExplosion.isPlaying);
        // The barrel is gone after one frame. It leaves a "Mensaje" object at the message position
        // and an "Anim" object at the barrel's own position.
        Host.Frame(0.25f);
        Assert.True(barril == null);
        Assert.Equal(new Vector3(6, 2, 0), GameObject.FindWithTag("Mensaje").transform.position);
        Assert.Equal(new Vector3(6, 0, 0), GameObject.FindWithTag("Anim").transform.position);
        // The animation object is still there after 0.75 s of Correr. It is gone once Correr has
        // run 1 s in total, which is the tiempo value set on DestruirAnimBarril.
        Correr(0.75f);
        Assert.NotNull(GameObject.FindWithTag("Anim"));
        Correr(0.25f);
        Assert.Null(GameObject.FindWithTag("Anim"));
    }

    [Fact]
    public void PuntosYMisiones()
    {
        Puntos puntos = Objeto().AddComponent<Puntos>();
        puntos.puntosUI = puntos.gameObject.AddComponent<Text>();
        Objeto().AddComponent<controlPuntos>();
        Objeto().AddComponent<puntosMision2>();
        Objeto().AddComponent<puntosMision3>();
        // This first frame lets the score and mission scripts initialize before any points are
        // added.
        Host.Frame(0.25f);

        // Two additions of 20 give 40, which is shown as "40", and do not complete mission 1.
        foreach (int dato in new[] { 20, 20 }) Sumar(dato);
        Assert.Equal(40, Puntos.puntos);
        Assert.Equal("40", puntos.puntosUI.text);
        Assert.False(Puntos.mision1Completado);
        // Adding 1, 20 and 20 completes mission 1 and starts mission 2, with puntos2 ending at 40.
        // One more point then starts mission 3.
        foreach (int dato in new[] { 1, 20, 20 }) Sumar(dato);
        Assert.True(Puntos.mision1Completado && controlPuntos.mision2Inicia);
        Assert.Equal(40, puntosMision2.puntos2);
        Assert.False(puntosMision2.mision3Inicia);
        Sumar(1);
        Assert.True(puntosMision2.mision3Inicia);
        int puntos4 = puntosMision3.puntos4;
        // Once mission 3 runs, added points go to puntos4 only. Puntos.puntos and puntos2 both
        // stay at 40.
        Sumar(7);
        Assert.Equal(puntos4 + 7, puntosMision3.puntos4);
        Assert.Equal(40, Puntos.puntos);
        Assert.Equal(40, puntosMision2.puntos2);
    }

    [Fact]
    public void Record()
    {
        MaxPuntos max = Objeto().AddComponent<MaxPuntos>();
        max.record = max.gameObject.AddComponent<Text>();
        // With no stored "Recor" key the text reads "Record = 0". After the key is set, the next
        // frame shows 57, so the text is refreshed on later frames and not only at start.
        Host.Frame(0.25f);
        Assert.Equal("Record = 0", max.record.text);
        PlayerPrefs.SetInt("Recor", 57);
        Host.Frame(0.25f);
        Assert.Equal("Record = 57", max.record.text);
    }

    [Fact]
    public void PanelDeMisiones()
    {
        Misiones misiones = Objeto().AddComponent<Misiones>();
        misiones.canvaMisiones = Objeto(false);
        misiones.canvaBotonTouch = Objeto();
        misiones.canvaCont3 = Objeto(false);
        GameObject piso = Prefab("Piso");
        foreach (int i in new[] { 1, 2 })
        {
            GeneradorPlataformas generador = Objeto().AddComponent<GeneradorPlataformas>();
            generador.obj = new[] { piso };
            // Both platform generators share the Piso prefab and differ only in which field of
            // Misiones holds them.
            if (i == 1) misiones.Plataforma = generador.gameObject; else misiones.Plataforma2 = generador.gameObject;
        }
        MoverElravel.inicia = 1;
        contador3.ActivarFondo = true;
        Host.Frame(0.25f);

        // Showing the missions pauses play in one call. It disables both generators and the touch
        // canvas, clears ActivarFondo and sets inicia to 3.
        misiones.MostrarMisiones();
        Assert.False(misiones.Plataforma.activeSelf || misiones.Plataforma2.activeSelf || misiones.canvaBotonTouch.activeSelf || contador3.ActivarFondo);
        Assert.Equal(3, MoverElravel.inicia);
        Assert.True(misiones.canvaMisiones.activeSelf);

        // Hiding the missions re-enables everything that was paused and also shows the countdown
        // canvas. After this, four Piso objects exist in total.
        misiones.ocultarMisiones();
        Assert.False(misiones.canvaMisiones.activeSelf);
        Assert.True(misiones.canvaBotonTouch.activeSelf && misiones.canvaCont3.activeSelf && misiones.Plataforma.activeSelf && misiones.Plataforma2.activeSelf);
        Assert.Equal(4, GameObject.FindGameObjectsWithTag("Piso").Length);
    }

    [Fact]
    public void VolverAlMenu()
    {
        RegresaMenuBoton boton = Objeto().AddComponent<RegresaMenuBoton>();
        boton.CanvaInstrucciones = Objeto(false);
        // Every counter and flag is given a non-default value first. The test can then show that
        // regresarMenu resets each one itself.
        Puntos.puntos = 30;
        puntosMision2.puntos2 = 4;
        puntosMision3.puntos4 = 5;
        MoverElravel.inicia = 1;
        MoverElravel.velocidadMovimiento = 9;
        MoverFondo.fon1 = MoverFondoCiudad.fon2 = 1;
        Puntos.mision1Completado = controlPuntos.mision2Inicia = puntosMision2.mision3Inicia = true;

        // The return to the menu zeroes the score, mission and background counters and clears all
        // mission flags. It also sets inicia to 3, speed to 2.5, camera mode to 3 and both scroll
        // modes to 2, shows the instructions, and loads "Seleccion personaje".
        boton.regresarMenu();
        Assert.Equal(0, Puntos.puntos + puntosMision2.puntos2 + puntosMision3.puntos4 + MoverFondo.fon1 + MoverFondoCiudad.fon2);
        Assert.False(Puntos.mision1Completado || controlPuntos.mision2Inicia || puntosMision2.mision3Inicia);
        Assert.Equal(3, MoverElravel.inicia);
        Assert.Equal(2.5f, MoverElravel.velocidadMovimiento);
        Assert.Equal(3, CamaraElravel.modo);
        Assert.Equal(2, MoverFondo.moverScroll);
        Assert.Equal(2, MoverFondoCiudad.moverScroll2);
        Assert.True(boton.CanvaInstrucciones.activeSelf);
        Assert.Equal("Seleccion personaje", SceneManager.loadedScene);
    }

    [Fact]
    public void LineaDeMeta()
    {
        terminar meta = Objeto().AddComponent<terminar>();
        meta.AudioArriba = Objeto().AddComponent<AudioSource>();
        meta.AudioAbajo = Objeto().AddComponent<AudioSource>();
        meta.audio = Objeto().AddComponent<AudioSource>();
        meta.canvaFin = Objeto(false);
        meta.AudioArriba.Play();
        meta.AudioAbajo.Play();
        MoverElravel.inicia = 1;
        Puntos.puntos = puntosMision2.puntos2 = puntosMision3.puntos4 = MoverFondo.fon1 = MoverFondoCiudad.fon2 = 12;
        Puntos.mision1Completado = controlPuntos.mision2Inicia = puntosMision2.mision3Inicia = true;

        // Touching the finish line stops both level sounds, halts movement with inicia 3, shows
        // the end canvas with its own sound, and sets both scroll modes to 2.
        meta.SendMessage("OnTriggerEnter2D", Contacto("Player"));
        Assert.False(meta.AudioArriba.isPlaying || meta.AudioAbajo.isPlaying);
        Assert.Equal(3, MoverElravel.inicia);
        Assert.True(meta.canvaFin.activeSelf && meta.audio.isPlaying);
        Assert.Equal(2, MoverFondo.moverScroll);
        Assert.Equal(2, MoverFondoCiudad.moverScroll2);

        // The scene change is delayed. After 6.75 s nothing has loaded and the score is still 12.
        // At 7 s "Menu" loads, and the same reset as regresarMenu has happened.
        Correr(6.75f);
        Assert.Null(SceneManager.loadedScene);
        Assert.Equal(12, Puntos.puntos);
        Correr(0.25f);
        Assert.Equal("Menu", SceneManager.loadedScene);
        Assert.Equal(0, Puntos.puntos + puntosMision2.puntos2 + puntosMision3.puntos4 + MoverFondo.fon1 + MoverFondoCiudad.fon2);
        Assert.False(Puntos.mision1Completado || controlPuntos.mision2Inicia || puntosMision2.mision3Inicia);
        Assert.Equal(3, CamaraElravel.modo);
    }

    [Fact]
    public void SiguienteNivelTrasElRetraso()
    {
        SiguienteNivel siguiente = Objeto().AddComponent<SiguienteNivel>();
        siguiente.NivelAcargar = "Nivel2";
        // With a 2 s delay nothing has loaded at 2 s, and the level has loaded by 2.25 s.
        siguiente.retraso = 2;
        Correr(2);
        Assert.Null(SceneManager.loadedScene);
        Correr(0.25f);
        Assert.Equal("Nivel2", SceneManager.loadedScene);
    }

    [Fact]
    public void PantallaDeCargaConBarraFalsa()
    {
        // Worked trace of the loading bar: it reaches 1 after 1.5 s while the text still reads
        // "Cargando...". By 3 s it asks for F, but only pressing F followed by a frame loads
        // "game".
        CargandoNivel carga = PantallaDeCarga(true);
        Correr(1.5f);
        Assert.Equal(1, carga.progressBar.value);
        Assert.Equal("Cargando...", carga.textLoading.text);
        Correr(1.5f);
        Assert.Equal("Press 'F' Continuar...", carga.textLoading.text);
        Assert.Null(SceneManager.loadedScene);
        Input.PressKey(KeyCode.F);
        Host.Frame(0.25f);
        Assert.Equal("game", SceneManager.loadedScene);
    }

    [Fact]
    public void CompartirCaptura()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Captura));
        // A three-byte image is written at the capture path. The test can then verify that sharing
        // copies it unchanged to MyImage.png under the persistent data path.
        File.WriteAllBytes(Captura, new byte[] { 1, 2, 3 });
        Objeto().AddComponent<CompartirFacebook>().OnShareClicked();

        string copia = Application.persistentDataPath + "/MyImage.png";
        Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(copia));
        // Exactly one call must reach the current activity, a startActivity whose argument is a
        // chooser built around the intent.
        var inicio = Assert.Single(AndroidJavaClass.currentActivity.calls);
        Assert.Equal("startActivity", inicio.method);
        AndroidJavaObject selector = (AndroidJavaObject)inicio.args[0];
        Assert.Equal("createChooser", selector.className);
        AndroidJavaObject intent = (AndroidJavaObject)selector.args[0];
        // The helper finds the single intent call with the given method and first argument and
        // returns its last argument. For setAction and setType that is the value itself, and for
        // putExtra with EXTRA_STREAM it is the Uri.
        Func<string, object, object> llamada = (metodo, primero) => intent.calls.Single(c => c.method == metodo && c.args[0].Equals(primero)).args.Last();
        Assert.Equal("ACTION_SEND", llamada("setAction", "ACTION_SEND"));
        Assert.Equal("image/*", llamada("setType", "image/*"));
        AndroidJavaObject uri = (AndroidJavaObject)llamada("putExtra", "EXTRA_STREAM");
        Assert.Equal("fromFile", uri.className);
        // The Uri comes from fromFile, and the object passed to it was built with the copied
        // file's path.
        Assert.Equal(copia, ((AndroidJavaObject)uri.args[0]).args[0]);
    }

    [Fact]
    public void ArrastrarElementoDeLaInterfaz()
    {
        MoverGUI gui = Objeto().AddComponent<MoverGUI>();
        // While dragging, MoverGUI.itemBeginDragged holds the dragged object. Each drag step moves
        // the object to the mouse position, and ending the drag clears the field.
        gui.OnBeginDrag(null);
        Assert.Same(gui.gameObject, MoverGUI.itemBeginDragged);
        Input.mousePosition = new Vector3(40, 30, 0);
        gui.OnDrag(null);
        Assert.Equal(Input.mousePosition, gui.transform.position);
        gui.OnEndDrag(null);
        Assert.Null(MoverGUI.itemBeginDragged);

        // Three touches in the Began, Moved and Ended phases must produce one console line each,
        // in that order, within a single frame.
        Input.touches = new[] { new Touch { phase = TouchPhase.Began }, new Touch { phase = TouchPhase.Moved }, new Touch { phase = TouchPhase.Ended } };
        TextWriter consola = Console.Out;
        StringWriter salida = new StringWriter();
        Console.SetOut(salida);
        // Console output is captured for this frame only. The finally block restores the original
        // writer even if the frame throws, so later tests still write to the real console.
        try { Host.Frame(0.25f); }
        finally { Console.SetOut(consola); }
        Assert.Equal(new[] { "Dedo toca pantalla", "Dedo se mueve en la  pantalla", "Dedo deja pantalla" }, salida.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void Dialogos()
    {
        BiosferaMovement biosfera = Objeto().AddComponent<BiosferaMovement>();
        CarMovement coche = Objeto().AddComponent<CarMovement>();
        biosfera.bubble = Objeto(false);
        biosfera.dialogo = biosfera.bubble.AddComponent<AudioSource>();
        coche.bubble = Objeto(false);
        coche.dialogo = coche.bubble.AddComponent<AudioSource>();
        MoverElravel.inicia = 1;

        // Both dialogue triggers show their bubble, play their line and deactivate their own
        // object. Only the car also stops the player by setting inicia to 3, while the biosphere
        // leaves it at 1.
        biosfera.SendMessage("OnTriggerEnter2D", Contacto("Player"));
        Assert.True(biosfera.bubble.activeSelf && biosfera.dialogo.isPlaying);
        Assert.False(biosfera.gameObject.activeSelf);
        Assert.Equal(1, MoverElravel.inicia);
        coche.SendMessage("OnTriggerEnter2D", Contacto("Player"));
        Assert.True(coche.bubble.activeSelf && coche.dialogo.isPlaying);
        Assert.False(coche.gameObject.activeSelf);
        Assert.Equal(3, MoverElravel.inicia);
    }

    [Fact]
    public void BloqueDelJugador()
    {
        Bloque bloque = Objeto().AddComponent<Bloque>();
        bloque.prefab = Objeto().transform;
        // A player contact marks the block as hit and moves its prefab to (−1.1, 0.84, 0).
        bloque.SendMessage("OnTriggerEnter2D", Contacto("Player"));
        Assert.True(bloque.collisionPlayer);
        Assert.Equal(new Vector3(-1.1f, 0.84f, 0), bloque.prefab.position);
    }

    [Fact]
    public void Particulas()
    {
        Particles particulas = Objeto().AddComponent<Particles>();
        ParticleSystem sistema = particulas.gameObject.AddComponent<ParticleSystem>();
        // Contact with the player starts the particle system on the same object.
        particulas.SendMessage("OnTriggerEnter2D", Contacto("Player"));
        Assert.True(sistema.isPlaying);
    }
}
