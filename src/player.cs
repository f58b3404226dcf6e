/*
 * Moves the object along a horizontal plane toward the point under the first touch while that
 * touch is held or moving, and turns off its Animator 0.75 seconds after play begins. The listed
 * particle systems are stopped at start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class player : MonoBehaviour
{

    public float speed;
    Animator anim;
    public ParticleSystem part;
    public ParticleSystem part1;
    public ParticleSystem part2;
    public ParticleSystem part3;
    public ParticleSystem part4;
    public ParticleSystem part5;
    public ParticleSystem part6;
    public ParticleSystem part7;
    public ParticleSystem part8;
    public ParticleSystem part9;
    public ParticleSystem part10;
    public ParticleSystem part11;
    public ParticleSystem part12;
    public ParticleSystem part13;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();


        part.Stop();
        part1.Stop();
        part2.Stop();
        part3.Stop();
        part4.Stop();
        part5.Stop();
        part6.Stop();
        part7.Stop();
        part8.Stop();
        part9.Stop();
        part10.Stop();
        part11.Stop();
        part12.Stop();

    }

    // Update is called once per frame
    void Update()
    {

        // A new coroutine starts every frame, and each one disables the Animator 0.75 s after it
        // starts, so the Animator is off from 0.75 s after the first frame onward.
        StartCoroutine("Animation");

        if (Input.touchCount > 0)
        {
            Touch finger = Input.GetTouch(0);
            if (finger.phase == TouchPhase.Stationary || finger.phase == TouchPhase.Moved)
            {

                // The plane faces up through the object's own position, so the target point keeps
                // the object's current height.
                Plane objPlane = new Plane(Vector3.up, transform.position);
                Ray mRay = Camera.main.ScreenPointToRay(Input.mousePosition);
                float rayDistance;
                if (objPlane.Raycast(mRay, out rayDistance))
                {

                    // MoveTowards never overshoots; with speed 5 at 60 fps each step is about
                    // 0.083 units.
                    transform.position = Vector3.MoveTowards(transform.position, mRay.GetPoint(rayDistance), Time.deltaTime * speed);
                }
            }
            
        }

    }

    IEnumerator Animation()
    {
        yield return new WaitForSeconds(0.75f);
        anim.enabled = false;
    }
 
 


    /// <summary>
    /// Waits 0.1 s, then sets speed to 1000.
    /// </summary>
    IEnumerator Animation1()
    {
        yield return new WaitForSeconds(0.1f);
        speed = 1000;
    }
}
