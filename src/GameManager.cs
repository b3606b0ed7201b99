/// <summary>
/// Carries the chosen customer from the menu to the garage; one instance for the whole run.
/// </summary>
public class GameManager
{
    public static readonly GameManager Instance = new GameManager();

    /// <summary>
    /// The chosen customer's objectives, each an index into CheckPartClick.ImgSprite.
    /// </summary>
    public int[] InstVal;
}
