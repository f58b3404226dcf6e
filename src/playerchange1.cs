/*
 * Works like the cc2 version, but uses the keys "choc1" and "cc3", the components characterch1 and
 * fishing1, and the values 11 to 22. test writes n into the characterch1 on
 * CanvasCharacterSelectionOcean and saves it under "choc1". On every frame, Update destroys the
 * field that matches "cc3" and saves the value under a key named after it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class playerchange1 : MonoBehaviour
{
    public GameObject g;
    public GameObject a;
    public GameObject s;
    public GameObject d;
    public GameObject f;
    public GameObject k;
    public GameObject h;
    public GameObject j;
    public GameObject w;
    /// <summary>
    /// l1 and l2 are destroyed for values 21 and 22, so this version reaches twelve objects.
    /// </summary>
    public GameObject l, l1, l2;
    public GameObject q;
    public GameObject e;
    /// <summary>
    /// Starts at 0 unless it is set in the Inspector. test stores it under "choc1".
    /// </summary>
    public int n= 0;


    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void test()
    {
        GameObject canvas = GameObject.Find("CanvasCharacterSelectionOcean");
        // Needs an active CanvasCharacterSelectionOcean that carries a characterch1, otherwise the
        // next line throws.
        characterch1 choice = (characterch1)canvas.GetComponent(typeof(characterch1));

        choice.cc = this.n;
        // Writes to a separate key from the "choc" used by the cc2 version, so the two selections
        // never overwrite each other.
        PlayerPrefs.SetInt("choc1", n);
       
    }

    // Update is called once per frame
    void Update()
    {
        GameObject fishingPlayer = GameObject.Find("fishingplayer");
        // Runs every frame and throws if no object named fishingplayer exists, which stops every
        // removal below.
        fishing1 fisher = (fishing1)fishingPlayer.GetComponent(typeof(fishing1));
        // A missing key reads as 0. If cc3 is between 1 and 10 and equals choc1, the test passes
        // but no branch matches, so only values 11 to 22 have an effect.
        if (PlayerPrefs.GetInt("choc1") == PlayerPrefs.GetInt("cc3")||PlayerPrefs.GetInt("cc3")>10)
        {

            // Each value from 11 to 22 destroys one model, while it stands, and saves that value
            // under its own key.
            // For example, cc3 = 13 destroys d and sets "13" to 13. The printed labels run ten
            // lower than the values.
            if (PlayerPrefs.GetInt("cc3") == 11 && a != null)
            {
                
                // The destroyed reference compares equal to null from the next frame on, so each
                // branch fires once even though cc3 stays set.
                Destroy(a.gameObject);
                PlayerPrefs.SetInt("11", 11);
            
                print("1");

            }
            if (PlayerPrefs.GetInt("cc3") == 12 && e != null)
            {

                Destroy(e.gameObject);
                PlayerPrefs.SetInt("12", 12);

                print("2");
            }
            if (PlayerPrefs.GetInt("cc3") == 13 && d != null)
            {

                Destroy(d.gameObject);
                PlayerPrefs.SetInt("13", 13);
                
                print("3");
            }
            if (PlayerPrefs.GetInt("cc3") == 14 && f != null)
            {

                Destroy(f.gameObject);
                PlayerPrefs.SetInt("14", 14);
               
                print("4");
            }
            if (PlayerPrefs.GetInt("cc3") == 15 && k != null)
            {

                Destroy(k.gameObject);
                PlayerPrefs.SetInt("15", 15);
                
                print("5");
            }
            if (PlayerPrefs.GetInt("cc3") == 16 && h != null)
            {

                Destroy(h.gameObject);
                PlayerPrefs.SetInt("16", 16);
                
                print("6");
            }
            if (PlayerPrefs.GetInt("cc3") == 17 && j != null)
            {

                Destroy(j.gameObject);
                PlayerPrefs.SetInt("17", 17);
               
                print("7");
            }
            if (PlayerPrefs.GetInt("cc3") == 18 && w != null)
            {

                Destroy(w.gameObject);
                PlayerPrefs.SetInt("18", 18);
                
                print("8");
            }
            if (PlayerPrefs.GetInt("cc3") == 19 && l != null)
            {

                Destroy(l.gameObject);
                PlayerPrefs.SetInt("19", 19);
               
                print("9");
            }
            if (PlayerPrefs.GetInt("cc3") == 20 && q != null)
            {

                Destroy(q.gameObject);
                PlayerPrefs.SetInt("20", 20);
              
                print("10");
            }

            // Same pattern as the branches above, with l1 at value 21 and l2 at value 22.
            if (PlayerPrefs.GetInt("cc3") == 21 && l1 != null)
            {

                Destroy(l1.gameObject);
                PlayerPrefs.SetInt("21", 21);

                print("11");
            }
            if (PlayerPrefs.GetInt("cc3") == 22 && l2 != null)
            {

                Destroy(l2.gameObject);
                PlayerPrefs.SetInt("22", 22);

                print("12");
            }

        }
    }
}
