/*
 * Drives the garage scene through the shared Play harness. Most tests reach the garage by
 * confirming a customer index from the menu. They then send command lines through Do and read back
 * scene objects, animator flags, materials and the printed lines collected in Shown. The tests
 * check that a drag turns the bus, that part scripts toggle paired animator bools, and that
 * objectives show their icons and texts. They also check that a damage check tints parts, and that
 * only the asked part can be changed, with each change moving on to the next objective.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : Play
{
    [Fact]
    public void DragTurnsTheBusButTwoTouchesDoNot()
    {
        ToGarage(0);
        Transform bus = GameObject.Find("Bus").transform;
        // After one drag of 5 the bus's y angle must read 350, compared to one decimal place by
        // the precision argument.
        Do("drag 5 0");
        Assert.Equal(350, bus.localRotation.eulerAngles.y, 1);
        // With two touches reported, the same drag must leave the angle where it was, so turning
        // happens only for a single touch.
        Input.touchCount = 2;
        Do("drag 5 0");
        Assert.Equal(350, bus.localRotation.eulerAngles.y, 1);
    }

    /// <summary>
    /// Each row names a part object, its two script commands and the animator bool each command
    /// should set. The off command runs first, so the on command is also shown to clear the off
    /// flag.
    /// </summary>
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

    [Fact]
    public void ObjectivesAreShownWithTheirIconsAndTexts()
    {
        // Customer 2's objectives are read from GameManager.Instance.InstVal. Every index must
        // have an active instruction slot whose sprite is the part name plus Icon, and whose
        // second child text equals the stored instruction text.
        ToGarage(2);
        CheckPartClick partClick = Find<CheckPartClick>("GameController");
        int[] objectives = GameManager.Instance.InstVal;
        for (int i = 0; i < objectives.Length; i++)
        {
            Assert.True(partClick.Instruction[i].activeSelf);
            Assert.Equal(Game.PartNames[objectives[i]] + "Icon", partClick.Instruction[i].GetComponent<Image>().sprite.name);
            Assert.Equal(partClick.intructionText[i], partClick.Instruction[i].transform.GetChild(1).GetComponent<Text>().text);
        }
        // The first objective becomes the part the controller asks for.
        Assert.Equal(Game.PartNames[objectives[0]], Find<Controller>("GameController").PartCheck);
    }

    [Fact]
    public void CheckTintsBrokenPartsRedAndSoundOnesGreen()
    {
        ToGarage(0);
        CheckDamage damage = Find<CheckDamage>("GameController");
        ChangeTexture textures = Find<ChangeTexture>("GameController");
        Text reading = Find<Text>("DamageTxt");
        // A full check for customer 0 must tint the tyre red and show a reading of 35.
        Do("GameController.CheckPart");
        Assert.Same(textures.TyreRedTexture, textures.TyreMaterial.mainTexture);
        Assert.Equal("35", reading.text);

        // CheckPartsDamage returns true for a damaged part and false for a sound one. A sound
        // light is tinted green and the reading becomes 100.
        Assert.True(damage.CheckPartsDamage("Door"));
        Assert.False(damage.CheckPartsDamage("FrontLight_Left"));
        Assert.Same(textures.FrontLGreenTexture, textures.LeftFrontLMaterial.mainTexture);
        Assert.Equal("100", reading.text);
        Assert.False(damage.CheckPartsDamage("BackLight_Right"));
        Assert.Same(textures.BackLGreenTexture, textures.RightBackLMaterial.mainTexture);

        // Clearing Shown before checking Wheel isolates its output, so the assertion proves that a
        // sound wheel changes no texture, colour or material.
        Shown.Clear();
        Assert.False(damage.CheckPartsDamage("Wheel"));
        Assert.DoesNotContain(Shown, line => line.Contains(" texture ") || line.Contains(" colour ") || line.Contains(" material "));
    }

    [Fact]
    public void OnlyTheAskedPartOffersTheChange()
    {
        ToGarage(0);
        Controller controller = Find<Controller>("GameController");
        GameObject wrong = Find<CheckPartClick>("GameController").WrongPartText;
        // Door is not the part asked of customer 0, so the wrong-part text shows and the change
        // button stays hidden. A click on the front left tyre reverses both.
        Do("GameController.OnPartsClick Door");
        Assert.True(wrong.activeSelf);
        Assert.False(controller.partChangeBtn.activeSelf);
        Do("GameController.OnPartsClick Tires_Front_Left");
        Assert.True(controller.partChangeBtn.activeSelf);
        Assert.False(wrong.activeSelf);

        // Setting PartCheck directly shows which click name answers each asked part. Both front
        // lights answer to F_Light, both back lights to B_Light and both seats to Seats. The Door
        // click first hides the button, so an active button afterwards comes from the matching
        // click.
        foreach (string[] asked in new[]
        {
            new[] { "FrontLight_Left", "F_Light" }, new[] { "FrontLight_Right", "F_Light" }, new[] { "BackLight_Left", "B_Light" },
            new[] { "BackLight_Right", "B_Light" }, new[] { "Seats_Left", "Seats" }, new[] { "Seats_Right", "Seats" }
        })
        {
            controller.PartCheck = asked[0];
            Do("GameController.OnPartsClick Door", "GameController.OnPartsClick " + asked[1]);
            Assert.True(controller.partChangeBtn.activeSelf, asked[0]);
        }
    }

    [Fact]
    public void ChangeRepairsTicksAndMovesToTheNextPart()
    {
        ToMenu();
        // Overriding the first customer's InstVal before selecting it fixes the objectives to 0,
        // 7, 0, so the order of asked parts is known.
        Find<LevelSelect>("LevelSelect").Customer[0].GetComponent<Customer>().InstVal = new[] { 0, 7, 0 };
        Do("LevelSelect.Cust_Select 0", "LevelSelect.YesCall", "wait 1");
        Controller controller = Find<Controller>("GameController");
        ChangeTexture textures = Find<ChangeTexture>("GameController");
        CheckPartClick partClick = Find<CheckPartClick>("GameController");
        Do("GameController.OnPartsClick Tires_Front_Left", "GameController.ChangePart");
        Assert.Same(textures.TyreNormalTexture, textures.TyreMaterial.mainTexture);
        Assert.Equal(100, Find<Bus>("Bus").Tires_Front_Left);
        Assert.True(controller.isF_L_T);
        // Ticks show at indices 0 and 2, the two entries holding objective 0, but not at index 1.
        Assert.Equal(new[] { true, false, true }, new[] { 0, 1, 2 }.Select(i => partClick.Instruction[i].transform.GetChild(0).gameObject.activeSelf));
        Assert.False(controller.partChangeBtn.activeSelf);
        Assert.Equal("FrontLight_Left", controller.PartCheck);
        // Two more changes use up the remaining objectives and leave PartCheck null.
        Do("GameController.ChangePart", "GameController.ChangePart");
        Assert.Null(controller.PartCheck);
    }

    [Fact]
    public void SteeringSwapsInTheRedMaterialAndGetsItsOwnBack()
    {
        // Steering swaps whole materials rather than textures. A check on damaged steering
        // installs Red_Material, SetDamage restores the steering's own material, and a later check
        // installs Green_Material.
        ToGarage(3);
        CheckDamage damage = Find<CheckDamage>("GameController");
        ChangeTexture textures = Find<ChangeTexture>("GameController");
        damage.CheckPartsDamage("Steering");
        Assert.Same(textures.Red_Material, textures.Steering_M.material);
        damage.SetDamage("Steering");
        Assert.Same(textures.SteeringMaterial, textures.Steering_M.material);
        damage.CheckPartsDamage("Steering");
        Assert.Same(textures.Green_Material, textures.Steering_M.material);
    }
}
