/*
 * A switch the player toggles with E while this object's or the button's InteractableController is
 * activated. Each toggle moves the button between two local positions and sets the
 * ActivationController. Each toggle is also recorded as an entry holding the player's x, under an
 * index that increases with every toggle. Walking left of the current entry's x steps the index
 * back and flips the state. Walking to or past its NextSwitch steps forward and flips again, so
 * the recorded toggles replay along x.
 */
using System.Collections.Generic;
using UnityEngine;

public class OtherButton :MonoBehaviour
{
    [SerializeField] private GameObject button;
    [SerializeField] private Vector3 buttonPositionA,buttonPositionB;
    [SerializeField] private ActivationController AC;
    private GameObject player;
    private bool isactive;
    private int Meminstance;
    private float lastTime;
    private float NextTime;
    private Dictionary<int, memnode> memory;
    private InteractableController ButtonIC;
    private InteractableController IC;

    private void Start(){
        player = GameObject.FindGameObjectWithTag("Player");
        memory = new Dictionary<int, memnode>();
        // Base entry at x 0 with 999 meaning no later switch. Update reads memory[Meminstance]
        // from the first frame, so this entry must already exist.
        memory.Add(0,new memnode(0, 0, 999));
        IC = GetComponent<InteractableController>();
        ButtonIC = button.GetComponent<InteractableController>();
    }

    private void Update(){
        bool Toggle = false;
        if (Input.GetKeyDown(KeyCode.E)){
            Toggle = true;
        }
        if(IC.IsActivated == true || ButtonIC.IsActivated == true){
            buttonShadow.SetActive(true);
            if(Toggle == true){
                if(isactive == true){
                    button.transform.localPosition = buttonPositionA;
                    isactive = false;
                    AC.Activated = false;
                }else{
                    button.transform.localPosition = buttonPositionB;
                    isactive = true;
                    AC.Activated = true;
                }
                Meminstance ++;
                // Add throws when an entry already holds this index, which can happen after
                // stepping back and toggling again; the catch then overwrites that entry.
                try{
                    memory.Add(Meminstance,new memnode(player.transform.position.x, memory[Meminstance-1].time, 999));
                }catch(System.ArgumentException){
                    memory[Meminstance] = new memnode(player.transform.position.x, memory[Meminstance-1].time, 999);
                }
                // Linking the previous entry forward tells the replay below where to flip when the
                // player moves right again.
                memory[Meminstance-1].NextSwitch = memory[Meminstance].time;
                
                 
            }

        }else{
            buttonShadow.SetActive(false);
        }
        Debug.Log("lastswitch " + memory[Meminstance].lastSwitch);
        Debug.Log("Nextswitch " + memory[Meminstance].NextSwitch);

        // For example, after a toggle at x = 5, walking back to 4.9 returns to entry 0 and undoes
        // the toggle. The zero check keeps the index from going below the base entry.
        if(player.transform.position.x < memory[Meminstance].time && Meminstance != 0){
            Meminstance --;
            if(isactive == true){
                button.transform.localPosition = buttonPositionA;
                isactive = false;
                AC.Activated = false;
            }else{
                button.transform.localPosition = buttonPositionB;
                isactive = true;
                AC.Activated = true;
            }
        }

        // Entry 0's NextSwitch is now 5, so reaching 5 again moves to entry 1 and redoes the
        // toggle. The 999 check stops at the newest entry.
        if(player.transform.position.x >= memory[Meminstance].NextSwitch && memory[Meminstance].NextSwitch != 999){
            Debug.Log("gf");
            Meminstance ++;
            if(isactive == true){
                button.transform.localPosition = buttonPositionA;
                isactive = false;
                AC.Activated = false;
            }else{
                button.transform.localPosition = buttonPositionB;
                isactive = true;
                AC.Activated = true;
            }
        }
    
    }
    /// <summary>
    /// One toggle: its x, the previous entry's x and the next toggle's x, or 999 if there is none.
    /// </summary>
    private class memnode{
        public float lastSwitch;
        public float time;
        public float NextSwitch;

        public memnode(float t, float last, float next){
            time = t;
            lastSwitch = last;
            NextSwitch = next;
        }

    }
    


    /// <summary>
    /// Shown only while either interactable is activated.
    /// </summary>
    [SerializeField] private GameObject buttonShadow;   
}
