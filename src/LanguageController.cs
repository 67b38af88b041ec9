/*
 * Gives every screen one shared set of fixed interface texts. Callers read them through the object
 * that getInstance returns. The texts are instance fields set by their initializers when that
 * single object is built, and as readonly fields they cannot be reassigned afterwards, so every
 * screen reads the same values.
 */
using UnityEngine;

/// <summary>
/// Texts of the alerts and buttons that every screen shows, in Spanish. Plain class kept in a static
/// field, created lazily on the first getInstance call, as SystemConfig is.
/// </summary>
public class LanguageController
{
	/// <summary>
	/// Null until the first getInstance call; nothing in this class sets it back to null.
	/// </summary>
	private static LanguageController instance;

	public static LanguageController getInstance()
	{
		// Only the first call builds the object; every later call returns that same one.
		if(instance == null) instance = new LanguageController();
		return instance;
	}

	public readonly string AlertBien = "¡Bien!";
	public readonly string AlertCancel = "CANCELAR";
	public readonly string AlertChangingAvatar = "Cambiando el avatar...";
	public readonly string AlertChangingAvatarProblems = "No se ha podido cambiar el avatar. Inténtalo más tarde.";
	public readonly string AlertChoosingAvatar = "ELEGIR AVATAR";
	public readonly string AlertConfirmPlayer = "¿Eres tú?";
	public readonly string AlertCongratulationsLevelUnlock = "¡Enhorabuena! Has desbloqueado un nivel nuevo.";
	public readonly string AlertErrorConexion = "Error de conexión. Comprueba tu conexión a internet.";
	public readonly string AlertErrorSuscription = "Tu suscripción no está activa.";
	public readonly string AlertErrorUserPassowrd = "El usuario o la contraseña no son correctos.";
	public readonly string AlertFantastico = "¡Fantástico!";
	public readonly string AlertLevel4 = "¡Has desbloqueado el nivel extra!";
	/// <summary>
	/// The leading "\n" starts this message on a new line when it is appended after another text.
	/// </summary>
	public readonly string AlertLevelUpMessage = "\n¡Has desbloqueado el siguiente nivel!";
	public readonly string AlertLoadingGame = "CARGANDO JUEGO...";
	public readonly string AlertLogin = "INICIAR SESIÓN";
	public readonly string AlertMejorar = "¡Puedes mejorar!";
	public readonly string AlertPassLowCase = "Contraseña";
	public readonly string AlertPrimaria = "PRIMARIA";
	public readonly string AlertRegular = "Regular";
	public readonly string AlertServerProblems = "Hay problemas con el servidor. Inténtalo más tarde.";
	public readonly string AlertUserLowCase = "Usuario";
	public readonly string AlertUserPass = "Escribe tu usuario y tu contraseña.";
	public readonly string AlertYouNeedInternet = "Necesitas conexión a internet para seguir jugando con este usuario.";
	/// <summary>
	/// The fields named LowCase hold sentence-case text, while each other Button field is all
	/// capitals.
	/// </summary>
	public readonly string ButtonAcceptLowCase = "Aceptar";
	public readonly string ButtonAccess = "ENTRAR";
	public readonly string ButtonBack = "VOLVER";
	/// <summary>
	/// ButtonBack and ButtonBack2 hold different texts, VOLVER and SALIR, so picking one or the
	/// other changes the label shown.
	/// </summary>
	public readonly string ButtonBack2 = "SALIR";
	public readonly string ButtonChangeLowCase = "Cambiar";
	public readonly string ButtonGuestAccess = "INVITADO";
	public readonly string ButtonNext = "SIGUIENTE";
	public readonly string ButtonPlay = "JUGAR";
	public readonly string ButtonRegister = "REGISTRARSE";
	public readonly string ButtonRepeat = "REPETIR";
}
