// Lengua game 3 "Bit Sinonimos" (SceneLengua3), as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Lengua3()
		{
		}
	}
}
