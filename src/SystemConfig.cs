/*
 * Lazily created single instance holding build-wide settings: target platform, server URL, version
 * string, read-only mode flags, and sound and music switches.
 */
using UnityEngine;

public class SystemConfig
{
	private static SystemConfig instance;

	private bool modeDebug;
	private bool modeDeveloper;
	private bool modeDeveloperLevels;

	public enum CompilarPlataforma
	{
		GameCenter =1,
		Movistar = 2,
		GamesDrop = 3,
		
	}

	public CompilarPlataforma TipoCompilarPlataforma = CompilarPlataforma.GameCenter;
	/// <summary>
	/// Uses the PLATAFORMA_URL environment variable when set, otherwise the built-in address.
	/// </summary>
	public readonly string _url = System.Environment.GetEnvironmentVariable("PLATAFORMA_URL") ?? "http://plataforma.game-platform.example/";
	public readonly string version = "1.31";

	private bool soundFXActivos = true;
	private bool musicaActiva = true;

	/// <summary>
	/// Creates the instance on the first call; later calls return the same object.
	/// </summary>
	public static SystemConfig getInstance()
	{
		if(instance== null) instance = new SystemConfig();
		return instance;
	}

	public bool ModeDeveloperLevels {get{return modeDeveloperLevels;}}
	public bool ModeDeveloper {get{return modeDeveloper;}}
	public bool ModeDebug {get{return modeDebug;}}

	public bool SoundFXActivos
	{
		get
		{
			return soundFXActivos;
		}
		
		set
		{
			soundFXActivos = value;
		}
	}

	public bool MusicaActiva
	{
		get
		{
			return musicaActiva;
		}
		set
		{
			musicaActiva = value;
		}
	}
}
