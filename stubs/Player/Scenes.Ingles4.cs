// Ingles game 4 "Bit Was" (SceneIngles4), as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Ingles4()
		{
		}
	}
}
