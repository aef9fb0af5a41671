/*
 * Checks shared game state every frame. It shows the game-over menu when lives run out or gold
 * plus goldvalue can't cover the next attack, and shows the win menu once both bosses are beaten.
 */
using UnityEngine;

[System.Serializable]
public partial class _game_over_controler : MonoBehaviour {




public GameObject GameOverMenu;

public GameObject GameWinMenu;

public OTTextSprite gameOverMessage;




    public  _game_over_controler () {}
    
     public virtual void Update () {
        if (_game_variablesB.lives < 1) {
            GameOverMenu.SetActive(true);
            gameOverMessage.text = "You Have Been Defeated";
        }
        
        // Runs after the lives check, so when both hold, this message is the one shown.
        if (_game_variablesB.goldvalue + _game_variablesB.gold < _game_variablesB.nextAttackCost) {
            GameOverMenu.SetActive(true);
            gameOverMessage.text = "You Are Out Of Gold";
        }
        
        if (_game_variablesB.minibossDefeated && _game_variablesB.bossDefeated) {
            GameWinMenu.SetActive(true);
        }
    }
}
