using UnityEngine;

/// <summary>
/// The game's scenes, built in code as Unity's scene files would hold them: the objects, their
/// components and the fields set in the Inspector. Images are blank textures.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Player.scenes.Clear();
		Player.scenes.AddRange(new System.Action[] { Chooser, FlightGame, ArVersion, Ball });
	}

	static GameObject Child(string name, GameObject parent)
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		return go;
	}

	/// <summary>A screen panel or button with its script and, where the script has one, its image.</summary>
	static GameObject Panel(string name, GameObject parent, System.Type script)
	{
		GameObject go = Child(name, parent);
		Component c = go.AddComponent(script);
		c.GetType().GetField("image")?.SetValue(c, new Texture2D { name = name });
		return go;
	}

	/// <summary>0: the version chooser.</summary>
	static void Chooser()
	{
		new GameObject("Chooser").AddComponent<GUICHoice>();
	}

	/// <summary>1: the flight game.</summary>
	static void FlightGame()
	{
		new GameObject("Common").AddComponent<common>();
		new GameObject("UserInterface").AddComponent<main_ui>();
		new GameObject("UIPool").AddComponent<ui_pool>();
		Panel("StartPanel", null, typeof(start_panel));
		GameObject menu = Panel("MenuPanel", null, typeof(menu_panel));
		Panel("Simulation", menu, typeof(simulation));
		Panel("Fight", menu, typeof(fight));
		Panel("FreezScreen", null, typeof(freez_screen));
		GameObject pause = Panel("PausePanel", null, typeof(pause_panel));
		Panel("Resume", pause, typeof(resume));
		Panel("Exit", pause, typeof(exit));
		GameObject bottom = Panel("BottomPanel", null, typeof(bottom_panel));
		Panel("LeftTrackpad", bottom, typeof(left_trackpad));
		Panel("LaunchButton", bottom, typeof(launch_button));
		GameObject speed = Panel("Speed", bottom, typeof(speed));
		Panel("AccelerateButton", speed, typeof(accelerate_button));
		Panel("SlowButton", speed, typeof(slow_button));
		Panel("RightTrackpad", bottom, typeof(right_trackpad));
		Panel("PauseButton", bottom, typeof(pause_button));

		var plane = new GameObject("Plane");
		plane.AddComponent<Rigidbody>().useGravity = false;
		GameObject planeLocal = Child("PlaneLocal", plane);

		var bomb = new GameObject("Bomb");
		bomb.transform.localScale = Vector3.one * 0.2f;
		bomb.AddComponent<SphereCollider>();
		bomb.AddComponent<Rigidbody>();
		bomb.AddComponent<AudioSource>();
		bomb.AddComponent<DoBombyStuff>();
		Player.Prefab(bomb);
		Rigidbody bombBody = bomb.rigidbody;

		var bomber = planeLocal.AddComponent<FenvelioMainScript>();
		bomber.bomb = bombBody;
		bomber.plane = plane.rigidbody;

		var inputs = new GameObject("GameInputs").AddComponent<HandleInput>();
		inputs.plane = plane;
		inputs.planeLocal = planeLocal;
		inputs.bombRB = bombBody;

		var target = new GameObject("Target") { tag = "Target" };
		target.AddComponent<BoxCollider>();
		target.transform.position = new Vector3(0, -5, 15);
		target.transform.localScale = new Vector3(10, 1, 30);

		// The rig follows the plane; the camera sits above and behind it, so the oblique near plane at
		// the plane's height lies in front of the camera.
		var rig = new GameObject("CameraRig");
		rig.AddComponent<FollowTransform>().targetTransform = plane.transform;
		GameObject camera = Child("Main Camera", rig);
		camera.tag = "MainCamera";
		camera.transform.localPosition = new Vector3(0, 2, -6);
		camera.transform.localRotation = Quaternion.Euler(15, 0, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<ObliqueNear>().plane = plane.transform;
	}

	/// <summary>2: the AR version: the flight game on a tracked board, with 3D button planes.</summary>
	static void ArVersion()
	{
		FlightGame();
		var landscape = new GameObject("Landscape");
		var tracking = landscape.AddComponent<landscapeTest>();
		landscape.AddComponent<staticLandscape>();
		tracking.baseBoard = tracking.primaryTracker = Child("BaseBoard", landscape);
		tracking.currentTrackers = new System.Collections.Generic.List<GameObject> { tracking.baseBoard };
		foreach (string marker in new[] { "Marker1", "Marker2" })
		{
			GameObject target = Child(marker, landscape);
			Child("content", target);
			tracking.currentTrackers.Add(target);
		}
		((main_ui)GameObject.Find("UserInterface").GetComponent(typeof(main_ui))).landscapeHolder = landscape;

		Application.platform = RuntimePlatform.Android;
		var androidCamera = new AndroidJavaObject("android.hardware.Camera");
		androidCamera.properties["Parameters"] = new AndroidJavaObject("android.hardware.Camera$Parameters");
		AndroidJavaObject.statics["com.metaio.sdk.jni.IMetaioSDKAndroid"] = new System.Collections.Generic.Dictionary<string, object> { ["Camera"] = androidCamera };

		// The GUI camera looks straight down, so screen x is world x and screen up is world z; at 800 x
		// 600 it sees 10 by 7.5 units.
		var guiCamera = new GameObject("GUICamera");
		guiCamera.transform.position = new Vector3(0, 10, 0);
		guiCamera.transform.rotation = Quaternion.Euler(90, 0, 0);
		Camera lens = guiCamera.AddComponent<Camera>();
		lens.orthographic = true;
		lens.orthographicSize = 3.75f;

		var buttonPlane = new GameObject("buttonPlane");
		Child("Icon", buttonPlane).AddComponent<Renderer>();
		Player.Prefab(buttonPlane);
		var colliderObject = new GameObject("colliderObject");
		colliderObject.AddComponent<BoxCollider>();
		Player.Prefab(colliderObject);

		var gui = guiCamera.AddComponent<MainGUI>();
		gui.guiCamera = lens;
		gui.buttonPlane = buttonPlane;
		gui.colliderObject = colliderObject;
		gui.AvatarIconTex = new Texture2D { name = "AvatarIcon" };
		gui.TitleIconTex = new Texture2D { name = "TitleIcon" };
		gui.RollIconTex = new Texture2D { name = "RollIcon" };
		gui.D4 = Player.Prefab(new GameObject("D4"));
		gui.D6 = Player.Prefab(new GameObject("D6"));
		gui.D8 = Player.Prefab(new GameObject("D8"));
		gui.D20 = Player.Prefab(new GameObject("D20"));

		var controls = guiCamera.AddComponent<newGUI>();
		controls.guiCamera = lens;
		controls.buttonPlane = buttonPlane;
	}

	/// <summary>3: the tilt ball.</summary>
	static void Ball()
	{
		var ball = new GameObject("Ball");
		ball.AddComponent<SphereCollider>();
		ball.AddComponent<RollABall>().speed = 200;
		// It rolls on the ground, which the plain physics does not hold it on, so gravity is off.
		ball.rigidbody.useGravity = false;

		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<SmoothFollow2D>().target = ball.transform;
		camera.AddComponent<SimpleButtons>();
	}
}
