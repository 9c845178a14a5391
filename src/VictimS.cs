/*
 * Moves its object along its local X and Z axes with the WASD keys at SpeedVic units per second
 * each physics step. Touching a Key trigger sets HasKey and hides that key; touching a Door
 * trigger shows the VicWin text only once HasKey is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class VictimS : MonoBehaviour
{
    public Text VicWin;
    public float SpeedVic;
    public bool HasKey;

    // Start is called before the first frame update
    void Start()
    {

    }

    private void FixedUpdate()
    {
        VicMovement();
    }

    void VicMovement()
     {
        if (Input.GetKey(KeyCode.A))
        {
            transform.Translate(-1.0f * Time.deltaTime * SpeedVic, 0, 0);
        }

        if (Input.GetKey(KeyCode.D))
        {
            transform.Translate(1.0f * Time.deltaTime * SpeedVic, 0, 0);
        }

        if (Input.GetKey(KeyCode.S))
        {
            transform.Translate(0, 0, -1.0f * Time.deltaTime * SpeedVic);
        }

        if (Input.GetKey(KeyCode.W))
        {
            transform.Translate(0, 0, 1.0f * Time.deltaTime * SpeedVic);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Key"))
        {
            HasKey = true;
            other.gameObject.SetActive(false);
        }

        // An object carries one tag, so the key must have been collected on an earlier touch.
        if (other.gameObject.CompareTag("Door") && HasKey)
        {
            VicWin.GetComponent<Text>().enabled = true;
        }
    }
}
