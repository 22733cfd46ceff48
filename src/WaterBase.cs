using UnityEngine;

/// <summary>
/// Above Low the water blends its edges with the scene, which needs the scene's depth from the
/// camera that renders it.
/// </summary>
public class WaterBase : MonoBehaviour {
	public WaterQuality waterQuality = WaterQuality.High;
	
	public void WaterTileBeingRendered (Transform tr, Camera currentCam) {
		if (waterQuality > WaterQuality.Low) {
			currentCam.depthTextureMode |= DepthTextureMode.Depth;
		}
	}
}
