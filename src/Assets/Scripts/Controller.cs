using UnityEngine;

/// <summary>
/// Holds shared state: a static Instance set in Awake, the held item, the tool kind set by the
/// Commence methods, and a menu_fader made in Start and stepped each FixedUpdate. FixedUpdate and
/// HideMenu therefore need Start to have run first.
/// </summary>
public class Controller : MonoBehaviour {

    public enum state {none, hair_dye, lipstick, eyeshadow};
    public static Controller Instance;

    public Draggable clicked_on;
    public GameObject draggable_collider;
    public CanvasGroup[] menu_buttons;

    public state state_t;

    menu_fader menu;

    void Awake () {
        Instance = this;
    }

    void Start () {
        menu = new menu_fader (menu_buttons);
    }

    void FixedUpdate () {
        menu.FixedUpdate ();
    }

    public void HideMenu () {
        menu.state_t = menu_fader.state.fade_out;
    }

    public void CommenceHairdyeDrag () {
        state_t = state.hair_dye;
    }

    public void CommenceLipstick () {
        state_t = state.lipstick;
    }

    public void CommenceEyeshadow () {
        state_t = state.eyeshadow;
    }
}
