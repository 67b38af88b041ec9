// Lengua game 6 "Bit Verbos" (SceneLengua6), as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Lengua6()
		{
		}
	}
}
