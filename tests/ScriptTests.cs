/*
 * Drives Zoom, Zoom2 and Cam as the example program does. OnCamera places a script at (0, 0, -1)
 * and starts it, and Frame sets time and touches, runs Update then LateUpdate and returns the
 * position. A script keeps its state between frames, so each assert depends on those before it.
 */
using UnityEngine;
using Xunit;

// One class: Input and Time are static.
public class ScriptTests
{
	static T OnCamera<T> (T script) where T : MonoBehaviour
	{
		script.transform = new Transform { position = new Vector3 (0, 0, -1) };
		script.SendMessage ("Start");
		return script;
	}

	static Vector3 Frame (MonoBehaviour script, float deltaTime, params Touch[] touches)
	{
		Time.deltaTime = deltaTime;
		Input.touches = touches;
		script.SendMessage ("Update");
		script.SendMessage ("LateUpdate");
		return script.transform.position;
	}

	static Touch Finger (float x, float y, float dx, float dy) => new Touch { position = new Vector2 (x, y), deltaPosition = new Vector2 (dx, dy), phase = dx == 0 && dy == 0 ? TouchPhase.Stationary : TouchPhase.Moved };

	[Fact]
	public void ZoomMovesAlongItsForwardWithZHeld ()
	{
		Zoom zoom = OnCamera (new Zoom ());
		Touch[] closing = { Finger (100, 0, -5, 0), Finger (0, 0, 5, 0) };
		// The fingers are 100 apart after being 110 apart. From z -1, one half-second frame is
		// expected to reach -0.4, and a second identical frame 0.
		Assert.Equal (-0.4, Frame (zoom, 0.5f, closing).z, 4);
		Assert.Equal (0, Frame (zoom, 0.5f, closing).z, 4);
		Touch[] spreading = { Finger (105, 105, 5, 5), Finger (-5, -5, -5, -5) };
		Assert.Equal (-0.3, Frame (zoom, 0.25f, spreading).z, 4);
		Assert.Equal (-1.8, Frame (zoom, 2, spreading).z, 4);
		Assert.Equal (-1.5, Frame (zoom, 0.25f, Finger (100, 100, -5, -5), Finger (0, 0, 5, 5)).z, 4);
		// Facing +x, the same pinch is expected to move along x instead of z.
		zoom.transform.rotation = Quaternion.LookRotation (new Vector3 (1, 0, 0));
		Assert.Equal (0.6, Frame (zoom, 0.5f, closing).x, 4);
	}

	[Fact]
	public void ZoomIgnoresSmallChangesAStillFingerAndOneFinger ()
	{
		Zoom zoom = OnCamera (new Zoom ());
		Assert.Equal (-1, Frame (zoom, 1, Finger (100, 0, -0.5f, 0), Finger (0, 0, 0.5f, 0)).z);
		zoom.transform.position = new Vector3 (0, 0, -3);
		Assert.Equal (-3, Frame (zoom, 1, Finger (100, 0, -9, 0), Finger (0, 0, 0, 0)).z);
		Assert.Equal (-3, Frame (zoom, 1, Finger (100, 0, -9, 0)).z);
	}

	[Fact]
	public void Zoom2SpreadingMovesForwardPerFrameAbove3Pixels ()
	{
		Zoom2 zoom = OnCamera (new Zoom2 ());
		Assert.Equal (-0.9, Frame (zoom, 0.02f, Finger (0, 0, 0, 0), Finger (120, 0, 20, 0)).z, 4);
		// A 0.02 s frame and a 1 s frame both move 0.1, so the step is expected not to scale with
		// deltaTime.
		Assert.Equal (-0.8, Frame (zoom, 1, Finger (0, 0, 0, 0), Finger (120, 0, 20, 0)).z, 4);
		Assert.Equal (-0.8, Frame (zoom, 1, Finger (0, 0, 0, 0), Finger (123, 0, 3, 0)).z, 4);
	}

	static void Turns (Cam cam, float deltaTime, double y, double w)
	{
		Frame (cam, deltaTime);
		Assert.Equal (y, cam.transform.rotation.y, 4);
		Assert.Equal (w, cam.transform.rotation.w, 4);
	}

	[Fact]
	public void CamTurnsToFaceItsTarget ()
	{
		Cam cam = OnCamera (new Cam { targetPosition = new Transform { position = new Vector3 (1, 0, -1) } });
		// The target lies along +x, a 90° turn about y where y and w are both 0.7071. A 0.02 s
		// frame is expected to cover about a tenth of it.
		Turns (cam, 0.02f, 0.0785, 0.9969);
		Turns (cam, 1, 0.7071, 0.7071);
		Turns (OnCamera (new Cam ()), 1, 0, 1);
	}
}
