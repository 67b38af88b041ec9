// Ingles game 1 "Bit Hello" (SceneIngles1), as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Ingles1()
		{
		}
	}
}
