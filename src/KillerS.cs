/*
 * Moves its object along its local X and Z axes while the arrow keys are held, at SpeedKil units
 * per second each physics step, and shows the KilWin text on colliding with an object tagged
 * Victim. Controller disables this component during Vic's turn, which halts the movement.
 */
using UnityEngine;
using UnityEngine.UI;

public class KillerS : MonoBehaviour
{
    public Text KilWin;
    public float SpeedKil;
    // Start is called before the first frame update
    void Start()
    {

    }


    private void FixedUpdate()
    {
        KilMovement();
    }

    void KilMovement()
    {
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            transform.Translate(-1.0f * Time.deltaTime * SpeedKil, 0, 0);
        }

        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.Translate(1.0f * Time.deltaTime * SpeedKil, 0, 0);
        }

        if (Input.GetKey(KeyCode.DownArrow))
        {
            transform.Translate(0, 0, -1.0f * Time.deltaTime * SpeedKil);
        }

        if (Input.GetKey(KeyCode.UpArrow))
        {
            transform.Translate(0, 0, 1.0f * Time.deltaTime * SpeedKil);
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Victim"))
        {
            KilWin.GetComponent<Text>().enabled = true;
        }
    }
}
