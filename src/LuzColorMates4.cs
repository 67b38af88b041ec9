/*
 * Declares three light colours: Amarilla, Verde and Roja, in that order.
 */
using UnityEngine;

public enum LuzColorMates4
{
    Amarilla,
    Verde,
    Roja
}
