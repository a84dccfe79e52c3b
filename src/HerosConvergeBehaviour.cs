using UnityEngine;

/// <summary>
/// The fight HUD's all-to-one button. Like the hero icons beside it, it is hidden when the game
/// ends.
/// </summary>
public class HerosConvergeBehaviour : MonoBehaviour
{
    public void OnGameOver()
    {
        gameObject.SetActive(false);
    }
}
