/*
 * Marks tutorialStep complete in the shared tutorial state when the object wakes.
 */
using UnityEngine;

[System.Serializable]
public partial class tutorial_completeOnActivate : MonoBehaviour {

public int tutorialStep;

    public  tutorial_completeOnActivate () {}
    
    public virtual void Awake () {
        _game_variablesB.tutorialCompleteStep(tutorialStep);
    }
}
