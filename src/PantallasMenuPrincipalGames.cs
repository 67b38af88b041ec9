/*
 * Declares a single screen value, Login, for PantallasMenuPrincipalGames.
 */
using UnityEngine;

public enum PantallasMenuPrincipalGames
{
    Login
}
