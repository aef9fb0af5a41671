/*
 * Copies the x of the object's GUITexture pixel inset into position at start and every frame.
 */
using UnityEngine;

[System.Serializable]
public partial class moveslider : MonoBehaviour {

public Rect position;

    public virtual void Start () {
        position.x = gameObject.guiTexture.pixelInset.x;
    }
    
     public virtual void Update () {
        position.x = gameObject.guiTexture.pixelInset.x;
    }
}
