using UnityEngine;

public class LoopThisAnimation : StateMachineBehaviour
{
    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        // Restarts "Kamera_Betrunken" whenever a state exits while "betrunken" is set and the menu
        // is closed. This keeps the drunk camera looping.
        if (animator.GetBool("betrunken") == true && animator.GetBool("MenuOffen")==false)
        {
            animator.Play("Kamera_Betrunken");
        }

    }
}
