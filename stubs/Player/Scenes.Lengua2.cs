// Lengua game 2 "Bit Sílabas II" (SceneLengua2), as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Lengua2()
		{
		}
	}
}
