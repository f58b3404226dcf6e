using UnityEngine;

public class characterch1 : MonoBehaviour
{
    // The number picked through playerchange1.test().
    public int cc;

    /// <summary>
    /// Confirms the pick: saves cc as "cc3", the model that playerchange1 removes.
    /// </summary>
    public void Button()
    {
        PlayerPrefs.SetInt("cc3", cc);
    }
}
