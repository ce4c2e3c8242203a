using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the game, through its own scripts on the engine stand-in.
/// </summary>
public class Trabajos : Escena
{
    [Fact]
    public void CerrarInstruccionesYContarHastaLaCarrera()
    {
        ElementoInteractivo boton = Objeto().AddComponent<ElementoInteractivo>();
        boton.canvaInstrucciones = boton.gameObject;
        boton.canvaCont3 = Objeto(false);
        boton.canvaCont3.AddComponent<contador3>();
        GameObject[] hud = { boton.activarCanvaTouch = Objeto(false), boton.reto = Objeto(false), boton.puntos = Objeto(false), boton.image = Objeto(false), boton.BotonPausa = Objeto(false) };

        boton.OnPointerDown(null);
        Assert.True(boton.pulsado);
        boton.OnPointerUp(null);
        Assert.False(boton.pulsado);
        Assert.All(hud, objeto => Assert.True(objeto.activeSelf));
        Assert.False(boton.canvaInstrucciones.activeSelf);
        Assert.True(boton.canvaCont3.activeSelf);

        Correr(2.75f);
        Assert.Equal(3, MoverElravel.inicia);
        Correr(0.25f);
        Assert.Equal(1, MoverElravel.inicia);
        Assert.True(contador3.ActivarFondo);
        Assert.False(boton.canvaCont3.activeSelf);
    }
}
