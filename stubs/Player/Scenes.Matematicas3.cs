// Game 3 "Bit Cifras I" (SceneMatematicas3) and the bonus round, as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Matematicas3()
		{
		}
	}
}
