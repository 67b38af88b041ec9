/*
 * Declares two enemy kinds, Normal and Saltarin, as enumeration values.
 */
using UnityEngine;

public enum TipoEnemigoLengua
{
    Normal,
    Saltarin
}
