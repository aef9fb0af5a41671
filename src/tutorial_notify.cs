/*
 * Each frame, shows notication only while the shared tutorial step equals stepnumber and hides it
 * otherwise.
 */
using UnityEngine;

[System.Serializable]
public partial class tutorial_notify : MonoBehaviour {

public int stepnumber;
public GameObject notication;



    public  tutorial_notify () {}
    
     public virtual void Update () {
        if (_game_variablesB.tutorialstep == stepnumber) {
            notication.SetActive(true);
        }
        else {
            notication.SetActive(false);
        }
    }
}
