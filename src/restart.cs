using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class restart : MonoBehaviour
{
  
    public Animator anim;


    void Start()
    {
       
    }
    /// <summary>
    /// Kills the lifedragon on the object named "body", and throws if that object is missing.
    /// </summary>
    public void restart1()
    {
        GameObject c = GameObject.Find("body");
        lifedragon fir = (lifedragon)c.GetComponent(typeof(lifedragon));
        fir.death();

    }
   
    // Update is called once per frame
    void Update()
    {
        
    }
}
