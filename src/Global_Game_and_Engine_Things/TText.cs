/*
 * Each frame, shows the player's x position in this UI Text as "T = " with one decimal place. It
 * also turns the first child arrow according to how far the player moved along x since the
 * previous frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class TText : MonoBehaviour
{

    private GameObject player;
    private Text text;
    private float previousNumber;
    private RectTransform arrow;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        player = GameObject.FindGameObjectWithTag("Player");
        arrow = (RectTransform)transform.GetChild(0);
    }

    // Update is called once per frame
    void Update()
    {
        int roundedNumber = Mathf.RoundToInt(player.transform.position.x);
        float PreciseNumber = Mathf.Round(player.transform.position.x * 10f) / 10f;
        float direction = player.transform.position.x - previousNumber;

        // Equal string lengths mean the tenths rounding left no decimal part, as with x = 3.02:
        // PreciseNumber prints "3", the same length as "3", so ".0" is appended.
        if(PreciseNumber.ToString().Length - roundedNumber.ToString().Length == 0){
            text.text = "T = " + roundedNumber.ToString() + ".0";
        }else{
            text.text = "T = " + PreciseNumber.ToString();
        }

        previousNumber = player.transform.position.x;

        // Per-frame movement under half a unit rounds to 0. Movement rounding to anything other
        // than -1, 0 or 1 leaves the arrow's rotation unchanged.
        switch(Mathf.RoundToInt(direction)){
            case -1:
                arrow.rotation = new Quaternion(0,0,0,0);
            break;            
            
                case 0:
                arrow.rotation = Quaternion.Euler(0,0,-90);
            break;

            case 1:
                arrow.rotation = Quaternion.Euler(0,0,180);
            break;
        }
    }

}
