using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Renders the scene mirrored in the water. Each camera that renders a tile gets a reflection
/// camera of its own, made the first time and reused after.
/// </summary>
public class PlanarReflection : MonoBehaviour {
	Dictionary<Camera, Camera> reflectionCameras = new Dictionary<Camera, Camera>();
	
	public void WaterTileBeingRendered (Transform tr, Camera currentCam) {
		Camera reflectionCamera;
		if (!reflectionCameras.TryGetValue(currentCam, out reflectionCamera)) {
			reflectionCamera = new GameObject("Reflection " + currentCam.gameObject.name).AddComponent<Camera>();
			reflectionCameras[currentCam] = reflectionCamera;
		}
		
		// The camera's mirror image in the horizontal plane through the tile.
		Vector3 pos = currentCam.transform.position;
		Vector3 forward = currentCam.transform.forward;
		reflectionCamera.transform.position = new Vector3(pos.x, 2 * tr.position.y - pos.y, pos.z);
		reflectionCamera.transform.forward = new Vector3(forward.x, -forward.y, forward.z);
		reflectionCamera.Render();
	}
}
