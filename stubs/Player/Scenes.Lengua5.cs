// Lengua game 5 "Bit Gramática" (SceneLengua5), as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Lengua5()
		{
		}
	}
}
