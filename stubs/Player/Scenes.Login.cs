// The login scene and the web service prefab, as the scene and prefab files would hold them.
using EngineHost;
using UnityEngine;

namespace PlayerHost
{
	public static partial class Scenes
	{
		static void Login()
		{
			Host.RegisterScene("SceneLogin", () =>
			{
				MainCamera();
				Add<SceneLoginMenuController>(Obj("SceneLoginMenuController"), s =>
				{
					s.originalWidth = 1920;
					s.originalHeight = 1080;
					s.Texturas.UsuarioOn = Host.Texture("UsuarioOn", 280, 280);
					s.Texturas.UsuarioOff = Host.Texture("UsuarioOff", 280, 280);
					s.GUIStyleButtonLogin = Style("ButtonLogin", 350, 100);
					s.EstiloScroll = Skin("EstiloScroll");
					s.guiSkinAlertError = Skin("AlertError");
					s.GUISkinBlock = Skin("Block");
					s.guiSkinButtonGreen = Skin("ButtonGreen");
					s.guiSkinButtonRed = Skin("ButtonRed");
					s.VelocidadAnimacionCarga = 1;
				});
			});

			Host.RegisterPrefab("Prefabs/General/webServiceController", () =>
			{
				GameObject go = Obj("webServiceController");
				Add<WebServiceController>(go);
				Add<DontDestroy>(go);
				return go;
			});
		}
	}
}
