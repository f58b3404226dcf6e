/*
 * restart1 finds the object named body and calls death on its lifedragon component. Both must
 * exist, or the call throws.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class restart : MonoBehaviour
{
  
    public Animator anim;


    void Start()
    {
       
    }
    public void restart1()
    {
        GameObject body = GameObject.Find("body");
        lifedragon dragon = (lifedragon)body.GetComponent(typeof(lifedragon));
        // Whatever death does runs immediately, inside this button call.
        dragon.death();

    }
   
    // Update is called once per frame
    void Update()
    {
        
    }
}
