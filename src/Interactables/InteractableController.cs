/*
 * Each Update sets IsActivated when the player's world x lies within reach of this object's x,
 * ends included; Start must run first to find the player.
 */
using UnityEngine;

public class InteractableController : MonoBehaviour
{
    [SerializeField] private float reach;
    private GameObject player;
    public bool IsActivated { get; private set; }

    private void Start(){
        player = GameObject.FindGameObjectWithTag("Player");
    }

    private void Update(){
        IsActivated = Mathf.Abs(player.transform.position.x - transform.position.x) <= reach;
    }
}
