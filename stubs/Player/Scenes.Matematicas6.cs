// Game 6 "Bit Potencias" (SceneMatematicas6), as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Matematicas6()
		{
		}
	}
}
