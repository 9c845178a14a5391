using UnityEngine;

/// <summary>
/// Key pickup is detected by the "Key" tag in VictimS, not by this component.
/// </summary>
public class KeyS : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
