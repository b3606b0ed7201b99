// Stand-in for the EasyTouch touch-input plug-in: it keeps the touch settings that the scripts
// change and prints each change. Its host's part is Tap, a touch tap on an object.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Gesture
{
    public GameObject pickedObject;
}

public class EasyTouch : MonoBehaviour
{
    static EasyTouch instance;

    public bool enableAutoSelect = true;
    public bool autoUpdatePickedObject = true;
    public LayerMask pickableLayers3D = 1;
    public readonly List<Camera> touchCameras = new List<Camera>();

    public static event Action<Gesture> On_SimpleTap;

    void Awake()
    {
        instance = this;
    }

    public static void AddCamera(Camera cam, bool guiCamera)
    {
        if (instance.touchCameras.Contains(cam)) return;
        instance.touchCameras.Add(cam);
        Engine.Show("touch camera " + cam.name + " added");
    }

    public static void RemoveCamera(Camera cam)
    {
        if (instance.touchCameras.Remove(cam)) Engine.Show("touch camera " + cam.name + " removed");
    }

    public static void SetEnableAutoSelect(bool value)
    {
        instance.enableAutoSelect = value;
        Engine.Show("touch auto-select " + value);
    }

    public static void SetAutoUpdatePickedObject(bool value)
    {
        instance.autoUpdatePickedObject = value;
        Engine.Show("touch auto-update of the picked object " + value);
    }

    public static LayerMask Get3DPickableLayer() => instance.pickableLayers3D;

    public static void Set3DPickableLayer(LayerMask mask)
    {
        instance.pickableLayers3D = mask;
        Engine.Show("touch pickable layers " + Convert.ToString(mask.value, 2));
    }

    /// <summary>The host's tap: the object is picked only while auto-select is on and its layer is pickable.</summary>
    public static void Tap(GameObject target)
    {
        bool picked = instance.enableAutoSelect && (instance.pickableLayers3D & 1 << target.layer) != 0;
        On_SimpleTap?.Invoke(new Gesture { pickedObject = picked ? target : null });
    }
}
