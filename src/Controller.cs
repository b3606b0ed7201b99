using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sits on the GameController-tagged object beside CheckDamage, ChangeTexture and CheckPartClick. It
/// holds the part that the current objective asks for, shows readings and plays the part animations.
/// </summary>
public class Controller : MonoBehaviour
{
    /// <summary>
    /// The part name for each objective value, spelt as CheckDamage's switches spell it.
    /// </summary>
    public string[] PartNames;
    public string PartCheck;
    public GameObject partChangeBtn;
    public Text DamageTxt;

    /// <summary>
    /// Set when the matching tyre has been changed.
    /// </summary>
    public bool isF_L_T, isF_R_T, isB_L_T, isB_R_T;

    [Header("Part Animators")]
    public Animator BackLightLeftAnimator;
    public Animator BackLightRightAnimator;
    public Animator BatteryAnimator;
    public Animator SeatLeftAnimator;
    public Animator SeatRightAnimator;
    public Animator SteeringAnimator;
    public Animator MirrorAnimator;

    CheckDamage checkDamage;
    CheckPartClick checkPartClick;
    int objective;

    void Start()
    {
        checkDamage = GetComponent<CheckDamage>();
        checkPartClick = GetComponent<CheckPartClick>();
        checkPartClick.InstrucSet();
        PartCheck = PartNames[GameManager.Instance.InstVal[0]];
    }

    /// <summary>
    /// The Check button: tints the current part red or green and shows its reading.
    /// </summary>
    public void CheckPart()
    {
        checkDamage.CheckPartsDamage(PartCheck);
    }

    /// <summary>
    /// partChangeBtn: changes the current part, ticks its objective and moves on to the next one's
    /// part, or to none after the last.
    /// </summary>
    public void ChangePart()
    {
        int[] objectives = GameManager.Instance.InstVal;
        checkDamage.SetDamage(PartCheck);
        checkPartClick.CheckList(objectives[objective]);
        partChangeBtn.SetActive(false);
        objective++;
        PartCheck = objective < objectives.Length ? PartNames[objectives[objective]] : null;
    }

    public void ShowDamageTxt(int damage)
    {
        DamageTxt.text = damage.ToString();
    }

    public void BLOnAnim() { BackLightLeftAnimator.SetBool("BLLOn", true); }
    public void BLOffAnim() { BackLightLeftAnimator.SetBool("BLLOff", true); }
    public void BROnAnim() { BackLightRightAnimator.SetBool("BLROn", true); }
    public void BROffAnim() { BackLightRightAnimator.SetBool("BLROff", true); }
    public void battery_animOn() { BatteryAnimator.SetBool("batteryOn", true); }
    public void battery_animoff() { BatteryAnimator.SetBool("batteryOff", true); }
    public void SeatLeftOnAnim() { SeatLeftAnimator.SetBool("SLOn", true); }
    public void SeatLeftOffAnim() { SeatLeftAnimator.SetBool("SLOff", true); }
    public void SeatRightOnAnim() { SeatRightAnimator.SetBool("SROn", true); }
    public void SeatRightOffAnim() { SeatRightAnimator.SetBool("SROff", true); }
    public void SteeringOnAnim() { SteeringAnimator.SetBool("STOn", true); }
    public void SteeringOffAnim() { SteeringAnimator.SetBool("STOff", true); }
    public void Mirror_animOn() { MirrorAnimator.SetBool("MOn", true); }
    public void Mirror_animOff() { MirrorAnimator.SetBool("MOff", true); }
}
