// Ingles game 5 "Bit City" (SceneIngles5), as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Ingles5()
		{
		}
	}
}
