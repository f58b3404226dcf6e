using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ps : MonoBehaviour
{
    public  ParticleSystem particleSystem;
    // Start is called before the first frame update
    void Start()
    {
        particleSystem.Pause();
    }
    public void Button()
    {
        particleSystem.Play();

        StartCoroutine(ps1());
    }
    // Update is called once per frame
    void Update()
    {
        // While the game is paused, the particles are advanced by unscaled time so they still
        // animate.
        if (Time.timeScale < 0.01f)
        {
            particleSystem.Simulate(Time.unscaledDeltaTime, true, false);
        }
    }
    IEnumerator ps1()
    {
        // This wait uses unscaled time, so the Stop below comes a second later even while paused.
        yield return new WaitForSecondsRealtime(1);
        particleSystem.Stop();


    }
}
