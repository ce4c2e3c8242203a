// Plays the host's part: builds the game scene from the real scripts, taps the instructions away
// and runs about 8 seconds of frames, printing the run once a second.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Deactivating a new object before scripts are added keeps those scripts idle: Host.Frame runs
// only the scripts of active objects, and they get OnEnable once SetActive(true) is called.
GameObject Objeto(string nombre, bool activo)
{
    GameObject objeto = new GameObject(nombre);
    objeto.SetActive(activo);
    return objeto;
}

GameObject jugador = Objeto("Elravel", true);
jugador.tag = "Player";
jugador.AddComponent<MoverElravel>();

GameObject camara = Objeto("Main Camera", true);
camara.tag = "MainCamera";
camara.AddComponent<Camera>();
camara.AddComponent<CamaraElravel>();

GameObject contador = Objeto("Contador", false);
contador.AddComponent<contador3>();

ElementoInteractivo instrucciones = Objeto("Instrucciones", true).AddComponent<ElementoInteractivo>();
instrucciones.canvaInstrucciones = instrucciones.gameObject;
instrucciones.canvaCont3 = contador;
instrucciones.activarCanvaTouch = Objeto("Botones touch", false);
instrucciones.reto = Objeto("Reto", false);
instrucciones.puntos = Objeto("Puntos", false);
instrucciones.image = Objeto("Imagen", false);
instrucciones.BotonPausa = Objeto("Pausa", false);

// Made with inScene false, the platform is a prefab kept out of the scene, so the platform count
// printed below counts only the copies the generator makes.
GameObject piso = new GameObject("Plataforma", false);
piso.tag = "Piso";
GeneradorPlataformas generador = Objeto("Generador", true).AddComponent<GeneradorPlataformas>();
generador.obj = new[] { piso };
generador.transform.position = new Vector3(12, -3, 0);

Puntos puntos = instrucciones.puntos.AddComponent<Puntos>();
puntos.puntosUI = instrucciones.puntos.AddComponent<Text>();

Host.Frame(0.05f);
Console.WriteLine("Instructions shown; the player taps them away.");
instrucciones.OnPointerDown(new PointerEventData());
instrucciones.OnPointerUp(new PointerEventData());
Console.WriteLine($"Countdown showing: {contador.activeSelf}");

// 160 frames of 0.05 s run 8 seconds, and every 20th frame prints once a second. After contador3
// sets inicia to 1, the player moves 2.5 × 0.05 = 0.125 per frame.
for (int frame = 1; frame <= 160; frame++)
{
    Host.Frame(0.05f);
    if (frame % 20 == 0)
    {
        Console.WriteLine($"t={Time.time:0.0}s player x={jugador.transform.position.x:0.00} camera x={camara.transform.position.x:0.00}"
            + $" running={MoverElravel.ElravelMoviendose} countdown={contador.activeSelf} platforms={GameObject.FindGameObjectsWithTag("Piso").Length}");
    }
}
