/*
 * Drives scene 2, where typed sightings and losses move a shared content object between tracked
 * objects and a fixed GUI camera lays out gates, icons, dice and controls, and scene 3, where tilt
 * input rolls a ball. Each test loads a scene through the Scene base class, types lines, then
 * checks scene objects, the UI state, the Java statics table and the GUI draw list kept for the
 * last frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The AR version, scene 2, and the tilt ball, scene 3.</summary>
public class ArAndBallTests : Scene
{
	/// <summary>
	/// Reads the Camera entry of the Android SDK class's static table; the second half of the focus
	/// test removes this entry before any frame runs.
	/// </summary>
	static AndroidJavaObject MetaioCamera =>
		(AndroidJavaObject)AndroidJavaObject.statics["com.metaio.sdk.jni.IMetaioSDKAndroid"]["Camera"];

	[Fact]
	public void TrackingHandsContentToTheBoard()
	{
		Load(2);
		Type("wait 3", "see Marker1");
		Assert.True(Obj("Marker1").activeSelf); // the board is not in view yet
		Type("see BaseBoard");
		Assert.Equal("FREEZ_SCREEN", ui.state);
		// Once the board is tracked, seeing a marker hides that marker and parents the content to
		// BaseBoard.
		Type("see Marker1");
		Assert.False(Obj("Marker1").activeSelf);
		Assert.Equal("BaseBoard", Obj("content").transform.parent.name);
		// With the board lost, the second marker takes the content and stays active.
		Type("lose BaseBoard", "see Marker2");
		Assert.True(Obj("Marker2").activeSelf);
		Assert.Equal("Marker2", Obj("Marker2").transform.FindChild("content").parent.name);
	}

	[Fact]
	public void AndroidCameraGetsContinuousFocus()
	{
		Load(2);
		Type("wait 60");
		// No focus mode is set after 60 steps; two steps later the camera's Parameters object
		// holds continuous-picture.
		Assert.False(MetaioCamera.properties.ContainsKey("FocusMode"));
		Type("wait 2");
		var parameters = (AndroidJavaObject)MetaioCamera.properties["Parameters"];
		Assert.Equal("continuous-picture", parameters.properties["FocusMode"]);

		Load(2);
		AndroidJavaObject.statics["com.metaio.sdk.jni.IMetaioSDKAndroid"].Remove("Camera");
		Type("wait 63");
		// Without a camera, the not-available message must be logged exactly twice within 63
		// steps.
		Assert.Equal(2, output.ToString().Split('\n').Count(l => l.Contains("metaioSDK.enableAutoFocus: Camera not available")));
	}

	[Fact]
	public void ExitButtonAndEscapeQuit()
	{
		Load(2);
		Type("wait 2", "click 120 530");
		Assert.True(Player.quit);
		Load(2);
		Type("wait 2", "escape");
		Assert.True(Player.quit);
	}

	[Fact]
	public void GuiIsLaidOutFromTheGuiCamerasCorner()
	{
		Load(2);
		Type("wait 1");
		// At depth 4 the GUI camera's top-right corner is (5, 6, 3.75) and it sees 10 by 7.5.
		Assert.Equal(7, Player.objects.Count(o => o.name.StartsWith("Gate_")));
		// Gate_Avatar sits 0.6 in from the corner on x and z and 1.5 above it: 5 − 0.6 = 4.4 and
		// 3.75 − 0.6 = 3.15.
		Assert.Equal(new Vector3(4.4f, 7.5f, 3.15f).ToString(), Obj("Gate_Avatar").transform.position.ToString());
		Assert.Equal(new Vector3(-0.5f, 5.5f, 0).ToString(), Obj("Gate_Base").transform.position.ToString());
		// The base's depth scale matches the 7.5 view height, and its width is 1 more than the 10
		// view width.
		Assert.Equal(new Vector3(11, 1, 7.5f).ToString(), Obj("Gate_Base").transform.localScale.ToString());

		var icons = Player.objects.Where(o => o.name == "buttonPlane(Clone)").ToList();
		Assert.Equal(7, icons.Count);
		string Texture(GameObject icon) => icon.transform.GetChild(0).renderer.material.mainTexture?.name;
		// Only the first three icons get textures; the other four have none.
		Assert.Equal(new[] { "AvatarIcon", "TitleIcon", "RollIcon", null, null, null, null }, icons.Select(Texture));
		Assert.Equal(new Vector3(4.4f, 7, 3.15f).ToString(), icons[0].transform.position.ToString());
		Assert.Equal(new Vector3(4.5f, 7, -0.95f).ToString(), icons[6].transform.position.ToString());

		// The dice sit 3 apart along x on one row at z −2.25.
		Assert.Equal(new Vector3(-3.5f, 7, -2.25f).ToString(), Obj("D20(Clone)").transform.position.ToString());
		Assert.Equal(new Vector3(-0.5f, 7, -2.25f).ToString(), Obj("D8(Clone)").transform.position.ToString());
		Assert.Equal(new Vector3(2.5f, 7, -2.25f).ToString(), Obj("D4(Clone)").transform.position.ToString());

		// The five controls are apart from each other and in view: x -5..5, z -3.75..3.75.
		var controls = new[] { "YawLeft", "YawRight", "Accel", "Break", "Fire" }.Select(n => Obj(n).transform.position).ToList();
		Assert.Equal(5, controls.Distinct().Count());
		Assert.All(controls, p => Assert.True(System.Math.Abs(p.x) < 5 && System.Math.Abs(p.z) < 3.75f, p.ToString()));
	}

	[Fact]
	public void TiltRollsTheBallAndTheCameraFollows()
	{
		Load(3);
		Type("tilt 0 -1 0", "wait 59");
		Transform ball = Obj("Ball").transform, camera = Obj("Main Camera").transform;
		Assert.True(ball.position.x > 1);
		Assert.Equal(0, ball.position.z, 5);
		// Rolling along +x turns it about -z, a full turn for each circumference (pi here).
		float turned = ball.position.x / Mathf.PI * 360 % 360;
		// For x = 2, 2 / π × 360 ≈ 229.2, so z should be about 130.8.
		Assert.Equal(360 - turned, ball.rotation.eulerAngles.z, 1);
		Assert.InRange(camera.position.x, 0.1f, ball.position.x - 0.1f);
		Assert.Equal(-10, camera.position.z);
		Assert.Contains("Button \"Left\" (10, 480, 160, 120)", GUI.draws);
		Assert.Contains("Button \"Right\" (470, 480, 320, 120)", GUI.draws);

		Load(3);
		// Tilting along x instead rolls the ball along +z and leaves its x at zero.
		Type("tilt 1 0 0", "wait 59");
		Assert.Equal(0, Obj("Ball").transform.position.x, 5);
		Assert.True(Obj("Ball").transform.position.z > 1);
	}
}
