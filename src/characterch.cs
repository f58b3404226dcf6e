using UnityEngine;

public class characterch : MonoBehaviour
{
    // The number picked through playerchange.test().
    public int cc;

    /// <summary>
    /// Confirms the pick: saves cc as "cc2", the model that playerchange removes.
    /// </summary>
    public void Button()
    {
        PlayerPrefs.SetInt("cc2", cc);
    }
}
