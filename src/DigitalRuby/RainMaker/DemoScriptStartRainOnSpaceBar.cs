/*
 * Lets the space bar toggle rain. Wind starts off, and each press switches intensity between 0 and
 * 1 and flips wind.
 */
using UnityEngine;

namespace DigitalRuby.RainMaker
{
    public class DemoScriptStartRainOnSpaceBar : MonoBehaviour
    {
        public BaseRainScript RainScript;

        private void Start()
        {
            if (RainScript == null)
            {
                return;
            }

            RainScript.EnableWind = false;
        }

        private void Update()
        {
            if (RainScript == null)
            {
                return;
            }

            if (Input.GetKeyDown(KeyCode.Space))
            {
                // Any nonzero intensity, such as 0.5, counts as on, so a press sets it to 0.
                RainScript.RainIntensity = (RainScript.RainIntensity == 0.0f ? 1.0f : 0.0f);
                RainScript.EnableWind = !RainScript.EnableWind;
            }
        }
    }
}
