/*
 * Saves a chosen number and removes objects according to another stored number, with PlayerPrefs
 * as the only state the two paths share. test copies n into the characterch on
 * CanvasCharacterSelectionOcean and saves it under "choc". On every frame, Update reads "cc2" and
 * destroys the field that matches it, then marks that removal under a key named after the value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class playerchange : MonoBehaviour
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
    public GameObject l;
    public GameObject q;
    public GameObject e;
    /// <summary>
    /// The value that test stores. Each instance has its own n, which starts at 0 unless set in the
    /// Inspector.
    /// </summary>
    public int n= 0;


    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void test()
    {
        // The scene must hold an active object with this name that carries a characterch, because
        // a null result from Find makes the next line throw.
        GameObject canvas = GameObject.Find("CanvasCharacterSelectionOcean");
        characterch choice = (characterch)canvas.GetComponent(typeof(characterch));

        choice.cc = this.n;
        // The value is saved to PlayerPrefs, so it persists after the scene changes, and Update
        // compares it with "cc2".
        PlayerPrefs.SetInt("choc", n);
       
    }

    // Update is called once per frame
    void Update()
    {
        // This lookup runs every frame. If no object is named fishingplayer, GetComponent throws
        // before any removal can happen.
        GameObject fishingPlayer = GameObject.Find("fishingplayer");
        fishing fisher = (fishing)fishingPlayer.GetComponent(typeof(fishing));
        // GetInt returns 0 for a missing key. When cc2 is 0 or below, the test passes only if choc
        // equals it, and even then no branch below matches.
        if (PlayerPrefs.GetInt("choc") == PlayerPrefs.GetInt("cc2")|| PlayerPrefs.GetInt("cc2")>0)
        {

            // Each value from 1 to 10 destroys one model, while it stands, and saves that value
            // under its own key.
            // For example, cc2 = 3 destroys d and sets "3" to 3. Any other value does nothing, and
            // g and s are never destroyed here.
            if (PlayerPrefs.GetInt("cc2") == 1 && a != null)
            {
                
                // Destroy completes at the end of the frame, and the reference then compares equal
                // to null. So this branch runs only once, even though cc2 keeps its value.
                Destroy(a.gameObject);
                PlayerPrefs.SetInt("1", 1);
            
                print("1");

            }
            if (PlayerPrefs.GetInt("cc2") == 2 && e != null)
            {

                Destroy(e.gameObject);
                PlayerPrefs.SetInt("2", 2);

                print("2");
            }
            if (PlayerPrefs.GetInt("cc2") == 3 && d != null)
            {

                Destroy(d.gameObject);
                PlayerPrefs.SetInt("3", 3);
                
                print("3");
            }
            if (PlayerPrefs.GetInt("cc2") == 4 && f != null)
            {

                Destroy(f.gameObject);
                PlayerPrefs.SetInt("4", 4);
               
                print("4");
            }
            if (PlayerPrefs.GetInt("cc2") == 5 && k != null)
            {

                Destroy(k.gameObject);
                PlayerPrefs.SetInt("5", 5);
                
                print("5");
            }
            if (PlayerPrefs.GetInt("cc2") == 6 && h != null)
            {

                Destroy(h.gameObject);
                PlayerPrefs.SetInt("6", 6);
                
                print("6");
            }
            if (PlayerPrefs.GetInt("cc2") == 7 && j != null)
            {

                Destroy(j.gameObject);
                PlayerPrefs.SetInt("7", 7);
               
                print("7");
            }
            if (PlayerPrefs.GetInt("cc2") == 8 && w != null)
            {

                Destroy(w.gameObject);
                PlayerPrefs.SetInt("8", 8);
                
                print("8");
            }
            if (PlayerPrefs.GetInt("cc2") == 9 && l != null)
            {

                Destroy(l.gameObject);
                PlayerPrefs.SetInt("9", 9);
               
                print("9");
            }
            if (PlayerPrefs.GetInt("cc2") == 10 && q != null)
            {

                Destroy(q.gameObject);
                PlayerPrefs.SetInt("10", 10);
              
                print("10");
            }

        }
    }
}
