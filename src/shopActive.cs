/*
 * Holds the shared shopVisible flag true every frame while this object is active.
 */
using UnityEngine;

[System.Serializable]
public partial class shopActive : MonoBehaviour {


	


    public  shopActive () {}
    
     public virtual void Update () {
        _game_variablesB.shopVisible = true;
    }
}
