/*
 * Shows the title screen only while the static titlescreen flag is set and clears the flag, so
 * later starts hide it and turn on turnON instead. When enabled with a campaignMap object present,
 * it swaps the play button for restart and continue.
 */
using UnityEngine;

[System.Serializable]
public partial class titlescreen : MonoBehaviour {

public GameObject turnON;
public GameObject playButton;
public GameObject restartButton;
public GameObject continueButton;






    public  titlescreen () {}
    
    public virtual void Start () {
        if (!_game_variablesB.titlescreen) {
            turnON.SetActive(true);
            gameObject.SetActive(false);
        }
        else {
            _game_variablesB.titlescreen = false;
        }
    }
    
     public virtual void OnEnable () {
        GameObject campaignObj = GameObject.FindGameObjectWithTag("campaignMap");
        if (campaignObj != null) {
            playButton.SetActive(false);
            restartButton.SetActive(true);
            continueButton.SetActive(true);
        }
    }
    
     public virtual void Update () {
    }
}
