/*
 * Holds one Activated flag, which the example prints each frame and the tests check.
 */
using UnityEngine;

public class ActivationController : MonoBehaviour
{
    public bool Activated;
}
