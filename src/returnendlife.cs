/*
 * buttn starts the "return" animator state and then reloads the active scene by name, which
 * rebuilds its objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class returnendlife : MonoBehaviour
{
   
    public  Animator anim;
  
   

    void Start()
    {
        
    }
  
    public void buttn()
    {
        anim.Play("return");
        // Uses the current scene's own name, so the same scene loads again.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
