/*
 * Declares three menu states: Principal, Desactivado and Pausa, in that order.
 */
using UnityEngine;

public enum EstadosMenuGames
{
    Principal,
    Desactivado,
    Pausa
}
