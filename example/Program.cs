// Plays the engine's part: a line of standard input is a frame, "deltaTime" then "x y dx dy" per finger.
using System;
using System.Linq;
using UnityEngine;

// Makes the script named by the first argument (any other name throws), places it at (0, 0, -1)
// and calls Start. Each input line then sets Time and Input, runs Update and LateUpdate, and
// prints the pose. Cam gets a target only from three coordinates after its name.
MonoBehaviour script = args [0] switch {
	"Zoom" => new Zoom (),
	"Zoom2" => new Zoom2 (),
	"Cam" => new Cam { targetPosition = args.Length < 4 ? null : new Transform { position = new Vector3 (float.Parse (args [1]), float.Parse (args [2]), float.Parse (args [3])) } },
};
script.transform = new Transform { position = new Vector3 (0, 0, -1) };
script.SendMessage ("Start");
string line;
while ((line = Console.ReadLine ()) != null) {
	float[] f = line.Split (' ', StringSplitOptions.RemoveEmptyEntries).Select (float.Parse).ToArray ();
	Time.deltaTime = f [0];
	// Each finger takes four numbers, so spare values are dropped: 9 numbers give (9 - 1) / 4 = 2
	// fingers.
	Input.touches = new Touch[(f.Length - 1) / 4];
	for (int i = 0; i < Input.touches.Length; i++) {
		Vector2 move = new Vector2 (f [4 * i + 3], f [4 * i + 4]);
		Input.touches [i] = new Touch { position = new Vector2 (f [4 * i + 1], f [4 * i + 2]), deltaPosition = move, phase = move.x == 0 && move.y == 0 ? TouchPhase.Stationary : TouchPhase.Moved };
	}
	script.SendMessage ("Update");
	script.SendMessage ("LateUpdate");
	Vector3 p = script.transform.position;
	Quaternion r = script.transform.rotation;
	Console.WriteLine ($"position {Round (p.x, p.y, p.z)} rotation {Round (r.x, r.y, r.z, r.w)}");
}

static string Round (params float[] values) => string.Join (" ", values.Select (v => v.ToString ("0.####")));
