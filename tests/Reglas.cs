/*
 * Each test builds a few scripts on the fresh scene from Escena and drives them by sending
 * messages, posting notifications, pressing keys or stepping frames. It then checks the game's
 * statics, the objects' state or the calls recorded on the Android activity.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the jobs rest on.
/// </summary>
public class Reglas : Escena
{
    [Fact]
    public void ElCobroDelBarrilNoBajaDeCero()
    {
        GeneradorObstaculos barril = Barril();
        Puntos.puntos = 1;
        puntosMision2.puntos2 = 2;
        puntosMision3.puntos4 = 0;
        controlPuntos.mision2Inicia = puntosMision2.mision3Inicia = true;

        // With missions 2 and 3 both begun, scores of 1, 2 and 0 must all read 0 after the player
        // touches the barrel.
        barril.SendMessage("OnTriggerEnter2D", Contacto("Player"));
        Assert.Equal(0, Puntos.puntos);
        Assert.Equal(0, puntosMision2.puntos2);
        Assert.Equal(0, puntosMision3.puntos4);
    }

    [Fact]
    public void PuntosTomaUnaSumaMasEn38YOlvidaObservadoresDestruidos()
    {
        Puntos destruido = Objeto().AddComponent<Puntos>();
        Puntos puntos = Objeto().AddComponent<Puntos>();
        destruido.puntosUI = puntos.puntosUI = Objeto().AddComponent<UnityEngine.UI.Text>();
        Host.Frame(0.25f);
        // This Destroy is due now, so the next frame kills the object. From then on it tests
        // false, and PostNotification drops it before calling the observers.
        Object.Destroy(destruido.gameObject);
        Host.Frame(0.25f);
        Puntos.puntos = 38;

        // A score of 38 still counts: 38 + 5 = 43 and mission 1 stays open. The next sum finds 43,
        // adds nothing and completes the mission.
        Sumar(5);
        Assert.Equal(43, Puntos.puntos);
        Assert.False(Puntos.mision1Completado);
        Sumar(5);
        Assert.Equal(43, Puntos.puntos);
        Assert.True(Puntos.mision1Completado);
    }

    [Fact]
    public void ElGeneradorUsaTodosLosPrefabsYEsperasEnSuRango()
    {
        string[] tags = { "A", "B", "C" };
        GeneradorPlataformas generador = Objeto().AddComponent<GeneradorPlataformas>();
        generador.obj = tags.Select(Prefab).ToArray();
        generador.tiempoMin = 1;
        generador.tiempoMax = 2;
        List<float> momentos = new List<float>();
        // 1200 frames of 0.05 s cover 60 s. A time is recorded in each frame where the count of
        // tagged copies rises.
        for (int frame = 0, antes = 0; frame < 1200; frame++)
        {
            Host.Frame(0.05f);
            int ahora = tags.Sum(tag => GameObject.FindGameObjectsWithTag(tag).Length);
            if (ahora > antes) momentos.Add(Time.time);
            antes = ahora;
        }

        Assert.All(tags, tag => Assert.NotEmpty(GameObject.FindGameObjectsWithTag(tag)));
        float[] esperas = momentos.Zip(momentos.Skip(1), (a, b) => b - a).ToArray();
        // The bounds widen tiempoMin 1 and tiempoMax 2 by about one 0.05 s frame. A spread of more
        // than 0.5 s shows that the waits vary.
        Assert.All(esperas, espera => Assert.InRange(espera, 0.99f, 2.06f));
        Assert.True(esperas.Max() - esperas.Min() > 0.5f);
    }

    [Fact]
    public void UnModoDeCamaraDesconocidoLaDejaQuieta()
    {
        Objeto(true, "Player").transform.position = new Vector3(2, 5, 0);
        Transform camara = Objeto().AddComponent<CamaraElravel>().transform;
        camara.position = new Vector3(0, 1, -10);
        // 4 is not a known mode, so the camera must stay where it is and enMar must stay set.
        CamaraElravel.modo = 4;
        mar.enMar = true;
        Host.Frame(0.25f);
        Assert.Equal(new Vector3(0, 1, -10), camara.position);
        Assert.True(mar.enMar);
    }

    [Fact]
    public void CompartirSinCapturaFallaSinLlamarAAndroid()
    {
        File.Delete(Captura);
        CompartirFacebook compartir = Objeto().AddComponent<CompartirFacebook>();
        // ThrowsAny accepts any IOException, including subtypes. The activity made afresh by
        // Host.Reset must record no call.
        Assert.ThrowsAny<IOException>(() => compartir.OnShareClicked());
        Assert.Empty(AndroidJavaClass.currentActivity.calls);
    }

    [Fact]
    public void UnContactoQueNoEsElJugadorNoCambiaNada()
    {
        Bloque bloque = Objeto().AddComponent<Bloque>();
        bloque.prefab = Objeto().transform;
        Particles particulas = Objeto().AddComponent<Particles>();
        ParticleSystem sistema = particulas.gameObject.AddComponent<ParticleSystem>();
        GeneradorObstaculos barril = Barril();
        Destructor destructor = Objeto().AddComponent<Destructor>();
        Puntos.puntos = 5;
        Collider2D otro = Contacto("Untagged");

        // SendMessage hands the untagged collider to each script. The frame after it gives any
        // destroy due now its chance to run before the checks.
        foreach (MonoBehaviour script in new MonoBehaviour[] { bloque, particulas, barril, destructor }) script.SendMessage("OnTriggerEnter2D", otro);
        Host.Frame(0.25f);
        Assert.False(bloque.collisionPlayer || sistema.isPlaying);
        Assert.Equal(new Vector3(0, 0, 0), bloque.prefab.position);
        Assert.Equal(5, Puntos.puntos);
        Assert.True(barril != null && otro != null);
        Assert.False(barril.audioExplosion.isPlaying);
    }

    [Fact]
    public void PantallaDeCargaConLaCargaReal()
    {
        CargandoNivel carga = PantallaDeCarga(false);
        Correr(1.5f);
        Assert.Equal(0.5f, carga.progressBar.value);
        Correr(1);
        Assert.Equal(1, carga.progressBar.value);
        Assert.Equal("Press 'F' Continuar...", carga.textLoading.text);
        Correr(1);
        // AsyncOperation.Step loads the scene once progress reaches 0.9 if activation is allowed,
        // so a null here after 3.5 s means activation is still held.
        Assert.Null(SceneManager.loadedScene);
        Input.PressKey(KeyCode.F);
        // F is down for this one frame only, because Frame clears Input.down at its end.
        Host.Frame(0.25f);
        Assert.Equal("1", SceneManager.loadedScene);
    }
}
