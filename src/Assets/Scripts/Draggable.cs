/*
 * Drag behaviour for an item that is picked up by clicking and eases back to its resting spot when
 * let go. Click acts only when the item is idle. It plays a pop sound, makes this the controller's
 * clicked item, enables the drag collider, and starts the controller mode for hair dye, lipstick
 * or eyeshadow. FixedUpdate then runs while dragging. Once another item is the clicked one, it
 * eases this item home, restores the parent's rotation and goes idle.
 */
using UnityEngine;

public class Draggable : MonoBehaviour {

    public enum type {wearable, hair_dye, lipstick, eyeshadow};
    public enum accessory_type {none, wrist, hair, neck};
    public enum state {none, dragging};
    public type type_t;
    public accessory_type accessory_type_t;

    Transform parent;

    public GameObject prefab;

    Quaternion start_rotation;

    [HideInInspector]
    public state state_t = state.dragging;

    void Start () {
        start_rotation = transform.parent.localRotation;
        parent = transform.parent;
    }

    public void Click () {
        // Refuses clicks while the item is still returning.
        if (state_t != state.none)
            return;

        AudioControl.instance.PlayRand (AudioControl.instance.pop, 0.9f, 1.1f);
        Controller.Instance.clicked_on = this;
        Controller.Instance.draggable_collider.SetActive (true);
        
        if (type_t == type.hair_dye) {
            Controller.Instance.CommenceHairdyeDrag ();
        }
        else if (type_t == type.lipstick) {
            Controller.Instance.CommenceLipstick ();
        }   
        else if (type_t == type.eyeshadow) {
            Controller.Instance.CommenceEyeshadow ();
        }

        state_t = state.dragging;
    }

    void FixedUpdate () {
        if (state_t == state.dragging) {
            if (this != Controller.Instance.clicked_on) 
            {
                transform.localPosition = Vector3.Lerp (transform.localPosition, Vector3.zero, Time.fixedDeltaTime * 7f);

                if (type_t != type.wearable) {
                    transform.parent.localRotation = Quaternion.Lerp (transform.parent.localRotation, start_rotation, Time.fixedDeltaTime * 15f);
                }

                // The lerp only approaches zero, so this 3-unit threshold ends it; with a 0.02 s
                // step each step removes 14% of the offset.
                if (Vector3.Distance (transform.localPosition, Vector3.zero) < 3f) {
                    transform.localPosition = Vector3.zero;
                    transform.parent.localRotation = start_rotation;
                    state_t = state.none;
                }
            } else if (type_t != type.wearable) {
                transform.parent.localRotation = Quaternion.Lerp (transform.parent.localRotation, Quaternion.identity, Time.fixedDeltaTime * 15f);
            }
        }   
    }
}
