using UnityEngine;
using Xunit;

public class GarageTests : Play
{
    [Fact]
    public void DragTurnsTheBusButTwoTouchesDoNot()
    {
        ToGarage(0);
        Transform bus = GameObject.Find("Bus").transform;
        Do("drag 5 0");
        Assert.Equal(350, bus.localRotation.eulerAngles.y, 1);
        Input.touchCount = 2;
        Do("drag 5 0");
        Assert.Equal(350, bus.localRotation.eulerAngles.y, 1);
    }

    [Theory]
    [InlineData("BackLightLeft", "OnLight", "OffLight", "BLLOn", "BLLOff")]
    [InlineData("BackLightRight", "OnLight", "OffLight", "BLROn", "BLROff")]
    [InlineData("Battery", "BatteryOn", "BatteryOff", "batteryOn", "batteryOff")]
    [InlineData("SeatLeft", "OnSeat", "OffSeat", "SLOn", "SLOff")]
    [InlineData("SeatRight", "OnSeat", "OffSeat", "SROn", "SROff")]
    [InlineData("Steering", "SteeringOn", "SteeringOff", "STOn", "STOff")]
    [InlineData("Mirror", "OnMirror", "OffMirror", "MOn", "MOff")]
    public void PartScriptsSetTheirAnimationFlags(string part, string on, string off, string onFlag, string offFlag)
    {
        ToGarage(0);
        Animator animator = Find<Animator>(part);
        Do(part + "." + off);
        Assert.True(animator.GetBool(offFlag));
        Do(part + "." + on);
        Assert.True(animator.GetBool(onFlag));
        Assert.False(animator.GetBool(offFlag));
    }
}
