/*
 * Drives scene 1, the flight game, by keys and clicks through the start panel, menu, freeze
 * screen, running and pause states, then checks speed, turning, banking, bombing and the camera
 * rig that trails the plane. Scene 0 loads one of two versions depending on where it is clicked.
 * The expected numbers follow from 1.02 and 0.98 speed factors, 1.5-degree turns and caps on speed
 * and bank that the assertions pin down.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The flight game, scene 1, and the version chooser, scene 0.</summary>
public class FlightTests : Scene
{
	/// <summary>
	/// Asserts that exactly the named panels among these seven are active in the hierarchy and the
	/// rest are not; the panel name is the failure message.
	/// </summary>
	static void Shown(params string[] active)
	{
		foreach (string name in new[] { "StartPanel", "MenuPanel", "FreezScreen", "PausePanel", "BottomPanel", "GameInputs", "Plane" })
			Assert.True(active.Contains(name) == Obj(name).activeInHierarchy, name);
	}

	[Fact]
	public void KeysLeadThroughTheScreens()
	{
		Load(1);
		Type("wait 3", "space", "wait 1");
		Assert.Equal("MENU_PANEL", ui.state);
		Shown("MenuPanel");
		Type("1", "wait 1");
		Assert.Equal("FLIGHT_SIMULATION", ui.flightType);
		Shown("FreezScreen");
		Assert.Contains("Box \"\\nPRESS TO START\" (80, 240, 640, 120)", GUI.draws);
		Type("space", "wait 1");
		Shown("BottomPanel", "GameInputs", "Plane");
		Assert.Contains("Box \"PAUSE\" (0, 0, 800, 60)", GUI.draws);
		// Starting gives the plane 5 units per second along +z; after 20 more steps its height is
		// 1.5.
		Assert.Equal(new Vector3(0, 0, 5), plane.velocity);
		Type("wait 20");
		Assert.Equal(1.5f, plane.transform.position.y, 3);
		Type("a", "a", "escape", "wait 1");
		Assert.Equal("PAUSE_PANEL", ui.state);
		Shown("PausePanel");
		Assert.Contains("Box \"RESUME\" (144, 108, 512, 168)", GUI.draws);
		Vector3 turned = plane.velocity;
		Type("escape", "wait 1");
		Assert.Equal("RUNNING", ui.state);
		Assert.Equal(turned, plane.velocity); // no second takeoff
		// On the pause panel 2 leads back to the menu and clears the flight type, while in the
		// menu 2 picks the fight.
		Type("escape", "wait 1", "2", "wait 1");
		Assert.Equal("MENU_PANEL", ui.state);
		Assert.Equal("UNKNOWN", ui.flightType);
		Shown("MenuPanel");
		Type("2", "wait 1");
		Assert.Equal("FLIGHT_FIGHT", ui.flightType);
		Shown("FreezScreen");
	}

	[Fact]
	public void PointerTouchesThePanels()
	{
		Load(1);
		Type("wait 3", "mouse 400 300", "wait 2");
		Assert.Equal("START_PANEL", ui.state); // hovering is no touch
		Type("click 0 0", "wait 1");
		Assert.Equal("START_PANEL", ui.state); // box edges are outside it
		Type("click 400 300", "wait 1");
		Assert.Equal("MENU_PANEL", ui.state);
		Assert.Contains("DrawTexture \"MenuPanel\" (80, 60, 640, 480)", GUI.draws);
		Assert.Contains("Box \"SIMULATION\" (144, 108, 512, 168)", GUI.draws);
		// Read as bottom-left coordinates, as Input.mousePosition is, GUI rows are 600 − y: 408
		// becomes 192, inside the SIMULATION box spanning rows 108 to 276, and 570 becomes 30,
		// inside the PAUSE strip.
		Type("click 400 408", "wait 1");
		Assert.Equal("FREEZ_SCREEN", ui.state);
		Assert.Equal("FLIGHT_SIMULATION", ui.flightType);
		Type("click 400 300", "wait 1");
		Assert.Equal("RUNNING", ui.state);
		Type("click 400 570", "wait 1");
		Assert.Equal("PAUSE_PANEL", ui.state);
		Type("click 400 408", "wait 1");
		Assert.Equal("RUNNING", ui.state);
		Type("click 400 570", "wait 1", "click 670 150", "wait 1");
		Assert.Equal("MENU_PANEL", ui.state);
		// 192 becomes row 408, below the first box, and picks the fight.
		Type("click 400 192", "wait 1");
		Assert.Equal("FLIGHT_FIGHT", ui.flightType);
		Assert.Equal("FREEZ_SCREEN", ui.state);
	}

	[Fact]
	public void DashboardTurnsSpeedsAndLaunches()
	{
		Fly();
		// Each click at 100 100 turns the plane 1.5 degrees about y and rotates its velocity with
		// it; two clicks at 700 100 undo that and go on to 358.5.
		Type("click 100 100", "wait 1");
		Assert.Equal(1.5f, Obj("Plane").transform.rotation.eulerAngles.y, 3);
		Assert.Equal((Quaternion.Euler(0, 1.5f, 0) * new Vector3(0, 0, 5)).x, plane.velocity.x, 4);
		Type("click 700 100", "click 700 100", "wait 1");
		Assert.Equal(358.5f, Obj("Plane").transform.rotation.eulerAngles.y, 3);
		Type("click 500 130", "wait 1");
		Assert.Equal(5 * 1.02f, speed, 3);
		// Speed is capped at 8, since 32 uncapped boosts would give 5 × 1.02^32 ≈ 9.4; likewise 61
		// cuts from 8 would give 8 × 0.98^61 ≈ 2.3, so the floor is 3.
		Type(Enumerable.Repeat("click 500 130", 31).ToArray());
		Assert.Equal(8, speed, 3);
		Type(Enumerable.Repeat("click 500 50", 61).ToArray());
		Assert.Equal(3, speed, 3);

		// One launch leaves 99 bombs, starts the bomb's sound and gives it the plane's horizontal
		// velocity.
		Type("click 300 100", "wait 1");
		var bomb = Obj("Bomb(Clone)");
		Assert.Equal(99, Get<HandleInput>("GameInputs").ammo);
		Assert.True(bomb.audio.isPlaying);
		Assert.Equal(plane.velocity.x, bomb.rigidbody.velocity.x, 4);
		Assert.Equal(plane.velocity.z, bomb.rigidbody.velocity.z, 4);
	}

	[Fact]
	public void KeyboardFliesThePlane()
	{
		Load(1);
		// The l key takes off directly from the start, without going through the screens.
		Type("l");
		Assert.True(Get<HandleInput>("GameInputs").airborne);
		Assert.Equal(new Vector3(0, 0, 5), plane.velocity);

		Fly();
		// Each w multiplies speed by 1.02 and each s by 0.98; one step with no key brings it back
		// to 5.
		Type("w", "w", "w");
		Assert.Equal(5 * 1.02f * 1.02f * 1.02f, speed, 3);
		Type("wait 1");
		Assert.Equal(5, speed, 3);
		Type("s", "s");
		Assert.Equal(5 * .98f * .98f, speed, 3);
		Type("wait 1");
		Assert.Equal(5, speed, 3);

		Transform planeLocal = Obj("PlaneLocal").transform;
		// Signed bank: a z of 357 gives (357 + 180) % 360 − 180 = −3.
		float Bank() => (planeLocal.rotation.eulerAngles.z + 180) % 360 - 180;
		Type("a", "a");
		Assert.Equal(3, Bank(), 2);
		Assert.Equal(357, planeLocal.rotation.eulerAngles.y, 2);
		// Two presses bank 3 degrees and yaw 3 the other way; 42 presses would reach 63, so bank
		// is capped at 45, and one idle step levels it.
		Type(Enumerable.Repeat("a", 40).ToArray());
		Assert.Equal(45, Bank(), 2);
		Type("wait 1");
		Assert.Equal(0, Bank(), 2);
		Type(Enumerable.Repeat("d", 40).ToArray());
		Assert.Equal(-45, Bank(), 2);
		Type("wait 1");
		Assert.Equal(0, Bank(), 2);
	}

	[Fact]
	public void BomberSaysHelloAndDropsAlongItsNose()
	{
		Load(1);
		Type("wait 1");
		Assert.Contains("hello!", output.ToString());
		Fly();
		// Ten turns of 1.5 degrees point the nose 15 degrees off z, so the x component checked
		// below is not zero.
		Type(Enumerable.Repeat("click 100 100", 10).Append("space").ToArray());
		Transform planeLocal = Obj("PlaneLocal").transform;
		Rigidbody bomb = Obj("Bomb(Clone)").rigidbody;
		Vector3 along = planeLocal.forward * Get<FenvelioMainScript>("PlaneLocal").bombSpeed;
		Assert.Equal(along.x, bomb.velocity.x, 4);
		Assert.Equal(along.z, bomb.velocity.z, 4);
		Assert.NotEqual(0, along.x, 2);
	}

	[Fact]
	public void BombsBreakOnAnythingAndHitTargets()
	{
		Fly();
		// Within 91 steps the bomb reaches a target, which logs HIT and removes the bomb.
		Type("click 300 100", "wait 91");
		Assert.Contains("HIT", output.ToString());
		Assert.DoesNotContain(Player.objects, o => o.name == "Bomb(Clone)");

		// Output is cleared so the earlier HIT does not count; a bomb dropped onto a plain box
		// collider is removed without logging a hit.
		output.GetStringBuilder().Clear();
		var rock = new GameObject("Rock");
		rock.AddComponent<BoxCollider>();
		rock.transform.position = new Vector3(50, -2, 0);
		Object.Instantiate(Get<HandleInput>("GameInputs").bombRB, new Vector3(50, 0, 0), Quaternion.identity);
		Type("wait 60");
		Assert.DoesNotContain("HIT", output.ToString());
		Assert.DoesNotContain(Player.objects, o => o.name == "Bomb(Clone)");
	}

	[Fact]
	public void CameraFollowsAndClipsAtThePlanesHeight()
	{
		Fly();
		// 31 turns swing the course 46.5 degrees off z; the rig trails the plane by exactly one
		// step of its velocity.
		Type(Enumerable.Repeat("click 100 100", 31).Append("wait 10").ToArray());
		Vector3 step = plane.velocity * Time.deltaTime;
		Assert.True((Obj("CameraRig").transform.position + step - plane.transform.position).magnitude < 1e-3f);

		Camera camera = Camera.main;
		Matrix4x4 toClip = camera.projectionMatrix * camera.worldToCameraMatrix;
		// Clip-space depth of a point ten units ahead along the course at the given height; the
		// test expects −1 at the plane's height and more than −1 one unit lower.
		float Depth(float height)
		{
			Vector3 ahead = camera.transform.position + plane.velocity.normalized * 10;
			Vector4 clip = toClip * new Vector4(ahead.x, height, ahead.z, 1);
			return clip.z / clip.w;
		}
		Assert.Equal(-1, Depth(plane.transform.position.y), 3);
		Assert.True(Depth(plane.transform.position.y - 1) > -1);
	}

	[Fact]
	public void ChooserLoadsEitherVersion()
	{
		Load(0);
		// A click at x 200 loads the version with Common and no Landscape; a click at x 600 loads
		// the one with Landscape.
		Type("click 200 300");
		Assert.NotNull(Obj("Common"));
		Assert.DoesNotContain(Player.objects, o => o.name == "Landscape");
		Load(0);
		Type("click 600 300");
		Assert.NotNull(Obj("Landscape"));
	}

	[Fact]
	public void LaunchWithoutAmmoOnlySaysSo()
	{
		Fly();
		// With the ammo emptied, a launch only logs no ammo and creates no bomb.
		Get<HandleInput>("GameInputs").ammo = 0;
		Type("click 300 100", "wait 1");
		Assert.Contains("no ammo", output.ToString());
		Assert.DoesNotContain(Player.objects, o => o.name == "Bomb(Clone)");
	}
}
