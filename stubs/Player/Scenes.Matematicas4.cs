// Game 4 "Bit Cifras II" (SceneMatematicas4), as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Matematicas4()
		{
		}
	}
}
