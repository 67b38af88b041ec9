// Lengua game 1 "Bit Sílabas I" (SceneLengua1-v2), as its scene and prefab files would hold it.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Lengua1()
		{
		}
	}
}
