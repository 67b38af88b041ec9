// Game 5 "Bit Operaciones" (SceneMatematicas5), as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Matematicas5()
		{
		}
	}
}
