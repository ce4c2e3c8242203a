/*
 * Base for the tests. xUnit makes a new instance for each test, so this constructor runs before
 * each one: it clears the host's scene, time, input and saved values and sets every static of the
 * game back to its starting value, so no test sees another's state. The helpers build what the
 * tests need on that fresh scene: plain or inactive objects, prefabs kept out of the scene, tagged
 * colliders and scripts with their fields wired. Only Sumar and Correr move time forward.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game's state is in statics and the stand-in keeps one scene: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a new scene, with the game's statics as a new run has them.
/// </summary>
public abstract class Escena
{
    /// <summary>
    /// A test deletes this file and then expects sharing to throw an IOException.
    /// </summary>
    protected const string Captura = "/sdcard/Android/data/com.Elravel.SurvivorGame/files/SurvivorGame0.png";

    protected Escena()
    {
        Host.Reset();
        JalmeraTocado.JalmeraJuega = ElravelTocado.ElravelJuega = DaltabexTocado.DaltabexJuega = false;
        DetectorJugador.JugadorInstanciado = null;
        ElementoInteractivoBotons.pulsado = ElementoInteractivoBotonsDerecha.pulsado = ElementoInteractivoBotonsIzquierda.pulsado = false;
        DetectorDeBoton.SaltarPulsado = DetectorDeBoton.IzquierdaPulsado = DetectorDeBoton.DerechaPulsado = false;
        // With inicia at 3, MoverElravel does not move the player.
        MoverElravel.inicia = 3;
        MoverElravel.velocidadMovimiento = 2.5f;
        MoverElravel.ElravelMoviendose = false;
        contador3.ActivarFondo = false;
        Puntos.puntos = 0;
        Puntos.mision1Completado = false;
        controlPuntos.mision2Inicia = false;
        puntosMision2.puntos2 = 0;
        puntosMision2.mision3Inicia = false;
        puntosMision3.puntos4 = 0;
        CamaraElravel.modo = 1;
        mar.enMar = false;
        MoverFondo.moverScroll = MoverFondo.fon1 = MoverFondoCiudad.moverScroll2 = MoverFondoCiudad.fon2 = 0;
        GeneradorPlataformas.activarGenerador = true;
        MoverGUI.itemBeginDragged = null;
    }

    /// <summary>
    /// With activo false, scripts added later do nothing until the object is activated.
    /// </summary>
    protected static GameObject Objeto(bool activo = true, string tag = "Untagged")
    {
        GameObject objeto = new GameObject();
        objeto.tag = tag;
        objeto.SetActive(activo);
        return objeto;
    }

    protected static GameObject Prefab(string tag)
    {
        // A prefab kept out of the scene is not found by tag and does not run in frames; only its
        // copies do.
        GameObject prefab = new GameObject(tag, false);
        prefab.tag = tag;
        return prefab;
    }

    protected static Collider2D Contacto(string tag) => Objeto(true, tag).AddComponent<Collider2D>();

    /// <summary>An instructions button with every object it turns on or off assigned, all off.</summary>
    protected static ElementoInteractivo Boton()
    {
        ElementoInteractivo boton = Objeto().AddComponent<ElementoInteractivo>();
        boton.canvaInstrucciones = Objeto(false);
        boton.canvaCont3 = Objeto(false);
        boton.activarCanvaTouch = Objeto(false);
        boton.reto = Objeto(false);
        boton.puntos = Objeto(false);
        boton.image = Objeto(false);
        boton.BotonPausa = Objeto(false);
        return boton;
    }

    protected static GeneradorObstaculos Barril()
    {
        GeneradorObstaculos barril = Objeto().AddComponent<GeneradorObstaculos>();
        barril.audioExplosion = barril.gameObject.AddComponent<AudioSource>();
        barril.Mensaje = Prefab("Mensaje");
        barril.AnimBarril = Prefab("Anim");
        barril.PosicionDelMensaje = Objeto();
        return barril;
    }

    /// <summary>
    /// The sender is null. The quarter-second frame after the post lets scripts that act in Update,
    /// such as controlPuntos, react to the new score.
    /// </summary>
    protected static void Sumar(int dato)
    {
        NotificationCenter.DefaultCenter().PostNotification(null, "IncrementarPuntos", dato);
        Host.Frame(0.25f);
    }

    protected static CargandoNivel PantallaDeCarga(bool falsa)
    {
        CargandoNivel carga = Objeto().AddComponent<CargandoNivel>();
        carga.loadingScreenBG = Objeto(false);
        carga.progressBar = Objeto(false).AddComponent<Slider>();
        carga.textLoading = Objeto(false).AddComponent<Text>();
        carga.isFakeLoadingBar = falsa;
        carga.fakeIncrement = carga.fakeTiming = 0.5f;
        carga.LoadLevel01();
        Assert.True(carga.loadingScreenBG.activeSelf && carga.progressBar.gameObject.activeSelf && carga.textLoading.gameObject.activeSelf);
        Assert.Equal("Cargando...", carga.textLoading.text);
        return carga;
    }

    protected static void Correr(float segundos, float paso = 0.25f)
    {
        // Runs frames of paso seconds until segundos are covered. For example, Correr(1.5f) runs 6
        // frames of 0.25 s, and 0.25 adds up exactly in float.
        for (float t = 0; t < segundos; t += paso) Host.Frame(paso);
    }
}
