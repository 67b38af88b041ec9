/*
 * Declares two screen sides, Derecha and Izquierda, as enumeration values.
 */
using UnityEngine;

public enum LadoPantalla
{
    Derecha,
    Izquierda
}
