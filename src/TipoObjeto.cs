/*
 * Declares two object kinds, Numero and Pronombre, as enumeration values.
 */
using UnityEngine;

public enum TipoObjeto
{
    Numero,
    Pronombre,
}
