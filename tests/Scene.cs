using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, as Unity's is: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads one of the example's scenes and types lines to it, as the example does.</summary>
public abstract class Scene
{
	protected readonly StringWriter output = new StringWriter();
	readonly Typed typed;

	protected Scene() { typed = new Typed(output); }

	protected void Load(int scene) => typed.Start(scene);

	protected void Type(params string[] lines)
	{
		foreach (string line in lines) typed.Line(line);
		Assert.DoesNotContain("Exception", output.ToString());
	}

	/// <summary>Scene 1 from its start to the running game, by keys.</summary>
	protected void Fly(int scene = 1)
	{
		Load(scene);
		Type("wait 3", "space", "wait 1", "1", "wait 1", "space", "wait 1");
		Assert.Equal("RUNNING", ui.state);
	}

	protected static GameObject Obj(string name) => Player.objects.First(o => o.name == name);
	protected static T Get<T>(string name) where T : Component => (T)Obj(name).GetComponent(typeof(T));
	protected static main_ui ui => Get<main_ui>("UserInterface");
	protected static Rigidbody plane => Obj("Plane").rigidbody;
	protected static float speed => plane.velocity.magnitude;
}
