/*
 * Lists five main-menu screens, from Inicio through LoadingGame, as enumeration values.
 */
using UnityEngine;

public enum PantallasMenuPrincipal
{
    Inicio,
    Login,
    EditarPerfil,
    Ranking,
    LoadingGame
}
