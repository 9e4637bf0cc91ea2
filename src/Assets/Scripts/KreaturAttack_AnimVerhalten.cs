/*
 * Declares a state machine behaviour with no members of its own, so it adds no callbacks to an
 * animator state.
 */
using UnityEngine;

public class KreaturAttack_AnimVerhalten : StateMachineBehaviour
{

}
