/*
 * Passes each render of this water tile, with its transform and the rendering camera, to a
 * PlanarReflection and a WaterBase. Any that is unassigned is looked up on the parent, or on this
 * object if there is no parent. ExecuteInEditMode makes this also run in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class WaterTile : MonoBehaviour {
	public PlanarReflection reflection;
	public WaterBase waterBase;
	
	public void Start () {
		AcquireComponents();
	}
	
	void AcquireComponents () {
		if (!reflection) {
			if (transform.parent) {
				reflection = transform.parent.GetComponent<PlanarReflection>();	
			} else {
				reflection = transform.GetComponent<PlanarReflection>();	
			}
		}
		
		if (!waterBase) {
			if (transform.parent) {
				waterBase = transform.parent.GetComponent<WaterBase>();	
			} else {
				waterBase = transform.GetComponent<WaterBase>();	
			}
		}		
	}

	
	public void OnWillRenderObject () {
		if (reflection) {
			reflection.WaterTileBeingRendered (transform, Camera.current);
		}
		if (waterBase) {
			waterBase.WaterTileBeingRendered (transform, Camera.current);
		}
	}
}
