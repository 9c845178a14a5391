/*
 * Passes control between two characters on a timer. Each frame Update measures how far apart Vic
 * and Kil are, lets SwapChar hand over the turn once the countdown drops below zero, then counts
 * down and shows it. A turn lasts StartTime times Dist seconds, so StartTime 2 at distance 5 gives
 * 10 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Controller : MonoBehaviour
{

    public GameObject Vic, Kil;
    public Camera VicCamera, KilCamera;
    [SerializeField] private Text Countdown;
    public float CurrentTime, StartTime, Dist;
    public bool VicActive;

    // Start is called before the first frame update
    void Start()
    {
        // Update has not run yet, so Dist is measured here for the first turn.
        Dist = Vector3.Distance(Vic.transform.position, Kil.transform.position);
        CurrentTime = StartTime * Dist;
    }

    // Update is called once per frame
    void Update()
    {
        Dist = Vector3.Distance(Vic.transform.position, Kil.transform.position);
        SwapChar();
        CurrentTime = CurrentTime - 1 * Time.deltaTime;
        Countdown.text = CurrentTime.ToString();
    }

    void SwapChar()
    {
        if (VicActive == true && CurrentTime < 0)
        {
            VicActive = false;
            VicCamera.enabled = false;
            KilCamera.enabled = true;
            Vic.GetComponent<VictimS>().enabled = false;
            Kil.GetComponent<KillerS>().enabled = true;
            CurrentTime = StartTime * Dist;

        }
        // The first branch has already reset CurrentTime, so unless StartTime times Dist is
        // negative this branch does not also fire in the same frame and undo that swap.
        if (VicActive == false && CurrentTime < 0)
        {
            VicActive = true;
            KilCamera.enabled = false;
            VicCamera.enabled = true;
            Kil.GetComponent<KillerS>().enabled = false;
            Vic.GetComponent<VictimS>().enabled = true;
            CurrentTime = StartTime * Dist;
        }
    }
}
