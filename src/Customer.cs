using UnityEngine;

/// <summary>
/// A customer of the level selection and the objectives that its bus needs.
/// </summary>
public class Customer : MonoBehaviour
{
    public int[] InstVal;

    /// <summary>
    /// Called when the player confirms this customer.
    /// </summary>
    public void SelectMeDone()
    {
        GameManager.Instance.InstVal = InstVal;
    }
}
