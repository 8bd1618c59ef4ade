// Stand-in for Unity's Java bridge (UnityEngine.AndroidJavaObject and AndroidJavaClass), not Unity and
// with no Java VM: a Java object is a class name and a set of properties. A call to getX answers property
// X (an object comes back as a copy, as Java's camera parameters do), setX stores it, and static fields
// and static getters answer from the class's statics, which the host fills (the activity, the attached
// camera).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		/// <summary>Static fields by class name, then field name.</summary>
		public static readonly Dictionary<string, Dictionary<string, object>> statics = new Dictionary<string, Dictionary<string, object>>
		{
			["com.unity3d.player.UnityPlayer"] = new Dictionary<string, object> { ["currentActivity"] = new AndroidJavaObject("android.app.Activity") },
			["android.hardware.Camera$Parameters"] = new Dictionary<string, object> { ["FOCUS_MODE_CONTINUOUS_PICTURE"] = "continuous-picture" },
		};

		public readonly string className;
		public readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public AndroidJavaObject(string className) { this.className = className; }

		static Dictionary<string, object> Statics(string className) =>
			statics.TryGetValue(className, out var s) ? s : statics[className] = new Dictionary<string, object>();

		static T Get<T>(Dictionary<string, object> from, string getter, bool copy)
		{
			from.TryGetValue(getter.Substring(3), out object v);
			if (copy && v is AndroidJavaObject o)
			{
				var clone = new AndroidJavaObject(o.className);
				foreach (var p in o.properties) clone.properties[p.Key] = p.Value;
				v = clone;
			}
			return (T)v;
		}

		public T GetStatic<T>(string field) => (T)Statics(className)[field];
		public T CallStatic<T>(string getter, params object[] args) => Get<T>(Statics(className), getter, false);
		public T Call<T>(string getter, params object[] args) => Get<T>(properties, getter, true);
		public void Call(string setter, params object[] args) { properties[setter.Substring(3)] = args.Single(); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
