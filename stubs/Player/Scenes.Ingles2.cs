// Ingles game 2 "Bit To be" (SceneIngles2), as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Ingles2()
		{
		}
	}
}
