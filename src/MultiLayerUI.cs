/*
 * Toggle handlers that turn EasyTouch auto-select and picked-object updating on or off, and add or
 * remove layers 8, 9 and 10 in its 3D pickable mask.
 */
using UnityEngine;

// Example class

public class MultiLayerUI : MonoBehaviour {

	public void  SetAutoSelect( bool value  ) {
		EasyTouch.SetEnableAutoSelect(value);
	}

	public void  SetAutoUpdate( bool value  ) {
		EasyTouch.SetAutoUpdatePickedObject(value);
	}

	public void  Layer1( bool value  ) {
		LayerMask _layers = EasyTouch.Get3DPickableLayer();
		if (value){		
			
			_layers |=  ( 1<<8);
		}
		else{			
			_layers = ~_layers;
			// Equals _layers & ~(1<<8): a mask of 257 (layers 0 and 8) becomes 1, which keeps
			// layer 0 only.
			_layers = ~( _layers | (1<<8));
		}
		EasyTouch.Set3DPickableLayer(_layers);
	}
	
	public void Layer2( bool value  ) {
		LayerMask _layers = EasyTouch.Get3DPickableLayer();
		if (value){
			
			_layers |=  ( 1<<9);
		}
		else{
			_layers = ~_layers;
			_layers = ~( _layers | (1<<9));
		}
		EasyTouch.Set3DPickableLayer(_layers);
	}
	
	
	public void Layer3( bool value  ) {
		LayerMask _layers = EasyTouch.Get3DPickableLayer();
		if (value){
			
			_layers |=  ( 1 << 10);
		}
		else{
			_layers = ~_layers;
			_layers = ~( _layers | (1 << 10));
		}
		EasyTouch.Set3DPickableLayer(_layers);
	}

}
