/*
 * Checks the touch demo in scene 3. A tapped cube turns red only when its layer is pickable, the
 * layer toggles change the pick mask, and the camera toggles add and remove touch cameras.
 */
using UnityEngine;
using Xunit;

public class TouchTests : Play
{
    /// <summary>
    /// The untapped cube colour, given as 8-bit RGB values divided by 255.
    /// </summary>
    static readonly Color Blue = new Color(60f / 255f, 143f / 255f, 201f / 255f);

    [Fact]
    public void TappedCubeTurnsRedOnlyOnPickableLayers()
    {
        Do("load 3");
        Material left = Find<Renderer>("Left/Cube").material, right = Find<Renderer>("Right/Cube").material;
        Do("tap Left/Cube", "tap Right/Cube");
        Assert.Equal(Color.red, left.color);
        Assert.Equal(Blue, right.color);

        // With both layer toggles on, the right cube turns red and the left goes back to Blue.
        // Turning Layer1 off then leaves a mask of layers 0 and 9.
        Do("MultiLayerUI.Layer2 true", "MultiLayerUI.Layer1 true", "tap Right/Cube");
        Assert.Equal(Color.red, right.color);
        Assert.Equal(Blue, left.color);
        Do("MultiLayerUI.Layer1 false");
        Assert.Equal(1 | 1 << 9, EasyTouch.Get3DPickableLayer().value);

        // With auto select off, a tap on the left cube changes nothing, so the right cube stays
        // red.
        Do("MultiLayerUI.SetAutoSelect false", "tap Left/Cube");
        Assert.Equal(Color.red, right.color);
    }

    [Fact]
    public void CamerasAreAddedAndRemoved()
    {
        // Adding cameras 2 and 3 and then removing 2 leaves only cam3 in the list.
        Do("load 3", "MultiCameraUI.AddCamera2 true", "MultiCameraUI.AddCamera3 true", "MultiCameraUI.AddCamera2 false");
        MultiCameraUI ui = Find<MultiCameraUI>("MultiCameraUI");
        Assert.Equal(new[] { ui.cam3 }, Find<EasyTouch>("EasyTouch").touchCameras);
    }
}
