/*
 * Declares one event value, IniciarHuevos, for the EventosLeanTween enumeration.
 */
using UnityEngine;

public enum EventosLeanTween
{
    IniciarHuevos
}
