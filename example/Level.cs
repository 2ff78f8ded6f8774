// The host's part: makes the level as its scene would, runs frames and delivers contacts
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Level {
	public static Rigidbody Player;
	public static FollowPlayer Cam;
	public static Text Text;
	static PlayerCollision Body;
	static Collider Touching;
	static (Collider c, float z, float width)[] Blocks;

	// Wires the fields as the editor would; the ground is 15 wide
	static void Build() {
		var t = new Transform { position = new Vector3(0, 1, 0) };
		Player = new Rigidbody { transform = t };
		var score = new Score { Player = t, ScoreText = Text = new Text { text = "0" } };
		Body = new PlayerCollision { transform = t, movement = new PlayerMovement { transform = t, Rb = Player, SCR = score } };
		Cam = new FollowPlayer { Player = t, Offset = new Vector3(0, 2, -6) };
		new GameManager { Text = score };
		Blocks = new[] { (new Collider { tag = "Obstacles" }, 50f, 1f), (new Collider { tag = "Finish" }, 100f, 15f) };
	}

	// The player moves by its velocity, falls beyond the ground's edge and stops on touching a block
	static void Step() {
		var p = Player.position;
		if (Math.Abs(p.x) > 7.5f) Player.velocity.y -= 9.81f * Time.deltaTime;
		var n = p + Player.velocity * Time.deltaTime;
		Collider hit = null;
		foreach (var (c, z, width) in Blocks)
			if (p.z <= z - 1 && n.z >= z - 1 && Math.Abs(n.x) < (width + 1) / 2 && n.y > 0) {
				hit = c;
				n.z = z - 1;
				Player.velocity = default;
			}
		Player.transform.position = n;
		if (hit != null && hit != Touching) Body.Send("OnCollisionEnter", new Collision { collider = hit });
		Touching = hit;
	}

	// Holds the Horizontal axis for that many frames, then shows the state
	public static void Run(int frames, float axis) {
		Input.Axes["Horizontal"] = axis;
		while (frames-- > 0) Engine.Frame(Step);
		Console.WriteLine($"t {Time.frameCount * Time.deltaTime:0.00} player {Player.position} camera {Cam.transform.position} score {Text.text}");
	}

	// Input: frames:axis pairs
	public static void Main(params string[] args) {
		SceneManager.Scenes["Level"] = Build;
		SceneManager.LoadScene("Level");
		foreach (var a in args) {
			var pair = a.Split(':');
			Run(int.Parse(pair[0]), float.Parse(pair[1]));
		}
	}
}
