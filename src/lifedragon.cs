using UnityEngine;

public class lifedragon : MonoBehaviour
{
    /// <summary>
    /// Pauses the game; revive's Button runs it again.
    /// </summary>
    public void death()
    {
        Time.timeScale = 0;
    }
}
