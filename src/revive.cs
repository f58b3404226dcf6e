/*
 * Button adds 2 to the count saved under "mon", shows the new total in text, and sets timeScale
 * back to 1. A missing key reads as 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class revive : MonoBehaviour
{
    public  Text text;
    public int mon = 3;

   
    void Start()
    {
        // Replaces the default of 3 with the saved count, which is 0 if the key was never saved.
        mon = PlayerPrefs.GetInt("mon");
    }
    public void Button()
    {

      mon = PlayerPrefs.GetInt("mon");
            // For example, a saved 3 becomes 5.
            mon += 2;

        PlayerPrefs.SetInt("mon", mon); GameObject playerObject = GameObject.Find("player");
        lifedragon dragon = (lifedragon)playerObject.GetComponent(typeof(lifedragon));
        text.text = PlayerPrefs.GetInt("mon").ToString();
        Time.timeScale = 1;
        
    }
    // Update is called once per frame
    void Update()
    {
        
    }

    }
