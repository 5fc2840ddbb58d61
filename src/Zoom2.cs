/*
 * Moves the object along its local forward axis in LateUpdate by a step proportional to the change
 * in distance between two touches, with no clamp and no frame-time scaling.
 */
using UnityEngine;

public class Zoom2 : MonoBehaviour
{
	private const float pinchRatio = 0.005f;
	private const float minPinchDistance = 3f;

	void LateUpdate ()
	{	
		float zoomFactor = 0;

		if (Input.touchCount == 2) {
			Touch touchZero = Input.touches [0];
			Touch touchOne = Input.touches [1];

			if (touchZero.phase == TouchPhase.Moved || touchOne.phase == TouchPhase.Moved) {
				float currDist = Vector2.Distance (touchZero.position, touchOne.position);
				float lastDist = Vector2.Distance (touchZero.position - touchZero.deltaPosition, touchOne.position - touchOne.deltaPosition);	//Get the distance if the old touch positions
				float distanceDelta = currDist - lastDist;
				if (Mathf.Abs (distanceDelta) > minPinchDistance) {
					// Spreading moves the object forward: a 20 pixel increase gives 0.1 units.
					zoomFactor = distanceDelta * pinchRatio;	
				} 

			}
		}

		transform.Translate (Vector3.forward * zoomFactor);

	}
}
