/*
 * Switches car parts between red, green and normal looks. Most parts do this by setting
 * mainTexture on an assigned Material. The windscreen and mirror instead get a tinted color, and
 * the steering swaps which Material its MeshRenderer uses. No method reads or keeps state, so the
 * last call for a part decides its look, and calls can come in any order. A change to a Material
 * shows on every renderer that shares it.
 */
using UnityEngine;

public class ChangeTexture : MonoBehaviour {

    /// <summary>
    /// All textures and materials come from the Inspector, and a method whose fields are left
    /// unassigned throws when called.
    /// </summary>
    public Texture TyreRedTexture;
    public Texture TyreGreenTexture;
    /// <summary>
    /// Only the tyre has its own normal texture here; the door, seats and silencer all fall back to
    /// MainNormalTexture.
    /// </summary>
    public Texture TyreNormalTexture;
    public Texture MainNormalTexture;
    public Material TyreMaterial;

    public Texture filterRedTexture;
    public Texture filterGreenTexture;
    public Texture filterNormalTexture;
    public Material filterMaterial;


    public Texture batteryRedTexture;
    public Texture batteryGreenTexture;
    public Texture batteryNormalTexture;
    public Material batteryMaterial;

    /// <summary>
    /// One normal texture serves all four lights. The front pair and the back pair each share red
    /// and green textures, but every side has its own material, so left and right can differ.
    /// </summary>
    public Texture LightsTextureNormal;
    public Material windscreenMaterial;

    public Texture FrontLRedTexture;
    public Texture FrontLGreenTexture;


    public Material LeftFrontLMaterial;
    public Material RightFrontLMaterial;

    public Texture BackLRedTexture;
    public Texture BackLGreenTexture;
    public Material LeftBackLMaterial;
    public Material RightBackLMaterial;


    public Texture DoorRedTexture;
    public Texture DoorGreenTexture;
    public Material DoorMaterial;




    public Texture SeatLeftRedTexture;
    public Texture SeatLeftGreenTexture;
    public Material SeatLeftMaterial;


    public Texture SeatRightRedTexture;
    public Texture SeatRightGreenTexture;
    public Material SeatRightMaterial;

    public Texture SilencerRedTexture;
    public Texture SilencerGreenTexture;
    public Material SilencerMaterial;

    /// <summary>
    /// The mirror has no textures; only its color is changed.
    /// </summary>
    public Material MirrorMaterial;



    public Texture SteeringRedTexture;
    public Texture SteeringGreenTexture;
    public Material SteeringMaterial;

    /// <summary>
    /// Renderer whose material is swapped; SteeringMaterial itself is never edited, so it stays
    /// available as the normal look.
    /// </summary>
    public MeshRenderer Steering_M;

    public Material Red_Material;
    public Material Green_Material;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The tyre, filter and battery each have red, green and their own normal texture.
    /// </summary>
    public void RedTyre()
    {
        TyreMaterial.mainTexture = TyreRedTexture;

    }

    public void GreenTyre()
    {
        TyreMaterial.mainTexture = TyreGreenTexture;
    }

    public void NormalTyre()
    {
        TyreMaterial.mainTexture = TyreNormalTexture;

    }
    public void filterRed()
    {
        filterMaterial.mainTexture = filterRedTexture;
    }

    public void filterGreen()
    {
        filterMaterial.mainTexture = filterGreenTexture;
    }

    public void filterNormal()
    {
        filterMaterial.mainTexture = filterNormalTexture;
    }




    public void batteryRed()
    {
        batteryMaterial.mainTexture = batteryRedTexture;
    }

    public void batteryGreen()
    {
        batteryMaterial.mainTexture = batteryGreenTexture;
    }
    public void batteryNormal()
    {
        batteryMaterial.mainTexture = batteryNormalTexture;
    }



    public void windscreenRed()
    {
        // Full red at alpha 0.2; the green version uses the same alpha.
        windscreenMaterial.color = new Color(1, 0, 0, 0.2f);

    }
    public void windscreenGreen()
    {
        windscreenMaterial.color = new Color(0, 1, 0, 0.2f);

    }

    public void windscreenNormal()
    {
        // Normal is a fixed black at alpha 0.35, not the material's earlier color, so a color set
        // before the first call is not restored.
        windscreenMaterial.color = new Color(0, 0, 0, 0.35f);

    }

    public void LeftFrontLRed()
    {
        LeftFrontLMaterial.mainTexture = FrontLRedTexture;
    }

    public void LeftFrontLGreen()
    {
        LeftFrontLMaterial.mainTexture = FrontLGreenTexture;
    }

    public void LeftFrontLNormal()
    {
        LeftFrontLMaterial.mainTexture = LightsTextureNormal;
    }



    public void RightFrontLRed()
    {
        RightFrontLMaterial.mainTexture = FrontLRedTexture;
    }

    public void RightFrontLGreen()
    {
        RightFrontLMaterial.mainTexture = FrontLGreenTexture;
    }

    public void RightFrontLNormal()
    {
        RightFrontLMaterial.mainTexture = LightsTextureNormal;
    }





    public void LeftBackLRed()
    {
        LeftBackLMaterial.mainTexture = BackLRedTexture;
    }

    public void LeftBackLGreen()
    {
        LeftBackLMaterial.mainTexture = BackLGreenTexture;
    }

    public void LeftBackLNormal()
    {
        LeftBackLMaterial.mainTexture = LightsTextureNormal;
    }



    public void RightBackLRed()
    {
        RightBackLMaterial.mainTexture = BackLRedTexture;
    }

    public void RightBackLGreen()
    {
        RightBackLMaterial.mainTexture = BackLGreenTexture;
    }

    public void RightBackLNormal()
    {
        RightBackLMaterial.mainTexture = LightsTextureNormal;
    }


    /// <summary>
    /// The door and seat methods follow the same pattern and differ only in which material and
    /// textures they use.
    /// </summary>
    public void DoorRed()
    {
        DoorMaterial.mainTexture = DoorRedTexture;
    }

    public void DoorGreen()
    {
        DoorMaterial.mainTexture = DoorGreenTexture;
    }

    public void DoorNormal()
    {
        // Shares MainNormalTexture with the seats and silencer, so replacing that texture changes
        // all four normals.
        DoorMaterial.mainTexture = MainNormalTexture;
    }





    public void SeatLeftRed()
    {
        SeatLeftMaterial.mainTexture = SeatLeftRedTexture;
    }

    public void SeatLeftGreen()
    {
        SeatLeftMaterial.mainTexture = SeatLeftGreenTexture;
    }

    public void SeatLeftNormal()
    {
        SeatLeftMaterial.mainTexture = MainNormalTexture;
    }




    public void SeatRightRed()
    {
        SeatRightMaterial.mainTexture = SeatRightRedTexture;
    }

    public void SeatRightGreen()
    {
        SeatRightMaterial.mainTexture = SeatRightGreenTexture;
    }

    public void SeatRightNormal()
    {
        SeatRightMaterial.mainTexture = MainNormalTexture;
    }


    public void SilencerRed()
    {
        SilencerMaterial.mainTexture = SilencerRedTexture;
    }

    public void SilencerGreen()
    {
        SilencerMaterial.mainTexture = SilencerGreenTexture;
    }

    public void SilencerNormal()
    {
        SilencerMaterial.mainTexture = MainNormalTexture;
    }

    public void MirrorRed()
    {
        // Uses the same colors as the windscreen methods.
        MirrorMaterial.color = new Color(1, 0, 0, 0.2f);

    }
    public void MirrorGreen()
    {
        MirrorMaterial.color = new Color(0, 1, 0, 0.2f);

    }

    public void MirrorNormal()
    {
        MirrorMaterial.color = new Color(0, 0, 0, 0.35f);

    }


    public void SteeringRed()
    {
        // Replaces the renderer's material instead of altering SteeringMaterial, which is what
        // SteeringNormal puts back.
        RedMaterial(SteeringMaterial);
    }

    public void SteeringGreen()
    {
        GreenMaterial(SteeringMaterial);
    }

    public void SteeringNormal()
    {
        // Puts back the normal steering material, undoing either colored state.
        Steering_M.material = SteeringMaterial;
    }

    /// <summary>
    /// Assigning to the renderer's material makes Steering_M use Red_Material from then on, until
    /// another steering method runs.
    /// </summary>
    private void RedMaterial(Material material)
    {
        Steering_M.material = Red_Material;
    }

    private void GreenMaterial(Material material)
    {
        Steering_M.material = Green_Material;
    }
}
