/*
 * Fades a set of UI canvas groups in or out together. The caller calls FixedUpdate every physics
 * step and changes state_t to start a fade. The constructor activates every group. In fade_in,
 * alphas ease toward 1 and settle at idle. In fade_out, they ease toward 0, then the groups are
 * deactivated and the state becomes gone.
 */
using UnityEngine;
using UnityEngine.UI;

public class menu_fader 
{
    public enum state {fade_in, idle, fade_out, gone };

    public CanvasGroup[] buttons_alpha;
    /// <summary>
    /// Defaults to fade_in, its first enum value, so a new fader begins fading in at once.
    /// </summary>
    public state state_t;

    /// <summary>
    /// Tolerance for calling a fade finished before the lerp reaches its target exactly.
    /// </summary>
    float t = 0.02f;

    public menu_fader (CanvasGroup[] buttons_alpha) {
        this.buttons_alpha = buttons_alpha;

        foreach (CanvasGroup element in buttons_alpha) {
            element.gameObject.SetActive (true);
        }
    }

    public void FixedUpdate () {
        switch (state_t) {
            case (state.fade_in):
                foreach (CanvasGroup element in buttons_alpha) {
                    element.alpha = Mathf.Lerp (element.alpha, 1, Time.fixedDeltaTime * 15f);
                }

                // Only the first group is checked, because all groups get the same lerp. With a
                // 0.3 factor, alpha climbs from 0 past 0.98 in about 11 steps.
                if (buttons_alpha [0].alpha > 1 - t) {
                    state_t = state.idle;

                    foreach (CanvasGroup element in buttons_alpha) {
                        element.alpha = 1;
                    }
                }
                break;
            case (state.fade_out):
                foreach (CanvasGroup element in buttons_alpha) {
                    element.alpha = Mathf.Lerp (element.alpha, 0, Time.fixedDeltaTime * 15f);
                }

                if (buttons_alpha [0].alpha < t) {
                    state_t = state.gone;

                    foreach (CanvasGroup element in buttons_alpha) {
                        element.alpha = 0;
                        // Only the constructor reactivates the groups, so after this a later
                        // fade_in changes alpha on inactive objects.
                        element.gameObject.SetActive (false);
                    }
                }
                break;
            case (state.idle):
                break;
            case (state.gone):
                break;
        }
    }

}
