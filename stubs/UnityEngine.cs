// A plain stand-in for the Unity engine, which is not rebuilt: only what src/ and the start use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float k) => new(a.x * k, a.y * k, a.z * k);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}
	public class Transform { public Vector3 position; }
	public class Component {
		public Transform transform = new();
		public Component() { Engine.Objects.Add(this); }
		// Finds an object of the loaded scene
		public static T FindObjectOfType<T>() => Engine.Objects.OfType<T>().FirstOrDefault();
	}
	public class MonoBehaviour : Component {
		public bool enabled = true;
		bool started;
		// Calls a message by name, private or public, after Start once
		public void Send(string name, params object[] args) {
			if (!started) { started = true; Send("Start"); }
			GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
		}
		public void Invoke(string name, float seconds) => Engine.Invokes.Add((this, name, Time.frameCount + (int)Math.Round(seconds / Time.deltaTime)));
	}
	// The engine's loop: the frame's fixed steps, the host's physics between FixedUpdate and Update
	public static class Engine {
		public static List<Component> Objects = new();
		public static List<(MonoBehaviour b, string name, int due)> Invokes = new();
		static List<MonoBehaviour> Live() => Objects.OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
		public static void Frame(Action physics) {
			Time.frameCount++;
			for (var f = 0f; f < Time.deltaTime; f += Time.fixedDeltaTime) foreach (var b in Live()) b.Send("FixedUpdate");
			// A scene loaded meanwhile drops the rest
			foreach (var i in Invokes.FindAll(i => i.due <= Time.frameCount)) if (Invokes.Remove(i)) i.b.Send(i.name);
			physics();
			foreach (var b in Live()) b.Send("Update");
		}
	}
	public static class Time {
		public static float deltaTime = 0.02f, fixedDeltaTime = 0.02f;
		public static int frameCount;
	}
	public static class Input {
		public static Dictionary<string, float> Axes = new();
		public static float GetAxis(string name) => Axes.GetValueOrDefault(name);
	}
	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}
	public enum ForceMode { Force, VelocityChange }
	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 position => transform.position;
		// Force as on mass 1 over one step
		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => velocity += new Vector3(x, y, z) * (mode == ForceMode.Force ? Time.fixedDeltaTime : 1);
	}
	public class Collider : Component { public string tag; }
	public class Collision { public Collider collider; }
}
namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}
namespace UnityEngine.SceneManagement {
	public struct Scene { public string name; }
	public static class SceneManager {
		// The scenes the build settings list, by name
		public static Dictionary<string, Action> Scenes = new();
		static Scene active;
		public static Scene GetActiveScene() => active;
		public static void LoadScene(string name) {
			Engine.Objects.Clear();
			Engine.Invokes.Clear();
			active.name = name;
			Scenes[name]();
		}
	}
}
