/*
 * Decides the outcome of a running battle each frame from static counts in _game_variablesB and
 * detected_enemies. It shows the win or lose menu with the loot menu and clears battlerunning so
 * the check stops.
 */
using UnityEngine;

[System.Serializable]
public partial class _battle_controler : MonoBehaviour {




public float timeleft;

public float timeElapsed;
public GameObject winMenu;
public GameObject loseMenu;
public GameObject lootMenu;




    public  _battle_controler () {
        timeleft = 120;
    }
    
	public virtual void Start () {
	}
	
     public virtual void Update () {
        if (_game_variablesB.battlerunning) {
            // timeElapsed must be above zero, so a win can't fire on the first frame before any
            // time has passed. Winning retags the attack point as captured.
            if ((detected_enemies.defender < 1) && !(this.timeElapsed <= 0)) {
                winMenu.SetActive(true);
                lootMenu.SetActive(true);
                _game_variablesB.battlerunning = false;
                _game_variablesB.attackPoint.tag = "pointCaptured";
            }
            
            else if ((detected_enemies.defender > 0) && (_game_variablesB.total_items < 1) && detected_enemies.hostile < 1) {
                // Losing here needs defenders left while no items and no hostiles remain.
                loseMenu.SetActive(true);
                lootMenu.SetActive(true);
                _game_variablesB.battlerunning = false;
                _game_variablesB.lives--;
            }
            
            // Running out of time also loses. Only one of the three outcomes is taken in a frame.
            else if (!(this.timeleft >= 0)) {
                loseMenu.SetActive(true);
                lootMenu.SetActive(true);
                _game_variablesB.battlerunning = false;
                _game_variablesB.lives--;
            }
            
            // Both timers advance only while the battle runs, including the frame an outcome
            // fires.
            timeleft = timeleft - Time.deltaTime;
            timeElapsed = timeElapsed + Time.deltaTime;
        }
        else {
            Time.timeScale = 1;
        }
    }
}
