using UnityEngine;

public class Uniformscaler : MonoBehaviour
{
    public GameObject TestingPrefab;
    public float distance;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Escape quits a built player; in the editor Application.Quit does nothing.
        if (Input.GetKeyDown(KeyCode.Escape)){
            Application.Quit();
        }

        
    }
}
