/*
 * On Awake, on devices narrower than a 1.5 aspect, sets the camera's orthographic size to 1.5
 * divided by the device aspect (1.125 for 4:3); otherwise the camera is left as it is.
 */
using UnityEngine;

[RequireComponent(typeof(UICamera))]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class UICameraAdjustor : MonoBehaviour {	

	void Awake() 
    {
        SetCameraSize();
	}

    //根据屏幕大小，调整相机比例
    void SetCameraSize()
    {
        float orthoVal = 0.0f;
        float _standerd_scale = 1.5f;
        float _cur_scale = GameConstant.DEVICE_ASPECT;
        if (_cur_scale < _standerd_scale)
        {
            orthoVal = _standerd_scale / _cur_scale;
            camera.orthographicSize = orthoVal;
        }
    }
}
