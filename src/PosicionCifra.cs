/*
 * Declares two digit positions, Unidad and Decena, as enumeration values.
 */
using UnityEngine;

public enum PosicionCifra
{
    Unidad,
    Decena
}
