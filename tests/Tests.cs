using UnityEngine;
using Xunit;

/// <summary>
/// Checks Controller, AudioControl and Draggable through the stub engine. Each test gets new
/// controller and audio objects, sent Awake then Start, after the constructor resets the static
/// saved mute flag to 0 and deactivates the collider and menu button. Items are driven with
/// FixedUpdate ticks through SendMessage.
/// </summary>
public class Tests
{
    static readonly Quaternion tilt = new() { z = 0.3f, w = 0.95f };
    readonly Controller controller = new() { draggable_collider = new(), menu_buttons = [new() { alpha = 0 }] };
    readonly AudioControl audio = new() { source = new(), source_music = new() { volume = 0.5f }, muter = new(), muter_unmuted = new(), muter_muted = new() };

    public Tests()
    {
        PlayerPrefs.SetInt("mute", 0);
        controller.draggable_collider.SetActive(false);
        controller.menu_buttons[0].gameObject.SetActive(false);
        foreach (var name in "Awake Start".Split()) { controller.SendMessage(name); audio.SendMessage(name); }
    }

    /// <summary>
    /// Start runs only after the tilt and an x offset of 30 are set.
    /// </summary>
    static Draggable Item(Draggable.type type)
    {
        var item = new Draggable { type_t = type, transform = { parent = new() { localRotation = tilt }, localPosition = new() { x = 30 } } };
        item.SendMessage("Start");
        return item;
    }

    static void Tick(int times, params MonoBehaviour[] scripts)
    {
        for (int i = 0; i < times; i++) foreach (var script in scripts) script.SendMessage("FixedUpdate");
    }

    [Fact]
    public void Click_picks_up_a_resting_tool_with_a_pop_and_ignores_a_gliding_one()
    {
        var item = Item(Draggable.type.lipstick);
        item.Click();
        // A click right after Start neither picks the item up nor plays a sound, but after 30
        // ticks the same click does both.
        Assert.False(controller.clicked_on != null || audio.source.isPlaying);
        Tick(30, item);
        item.Click();
        Assert.Equal((item, true, Controller.state.lipstick, true),
            (controller.clicked_on, controller.draggable_collider.activeSelf, controller.state_t, audio.source.isPlaying));
        Assert.InRange(audio.source.pitch, 0.9f, 1.1f);
    }

    [Fact]
    public void Items_not_held_glide_back_and_a_held_tool_turns_upright()
    {
        var tool = Item(Draggable.type.lipstick);
        var wearable = Item(Draggable.type.wearable);
        // Resetting the rotation to identity means the ticks must bring both parents back to tilt.
        tool.transform.parent.localRotation = wearable.transform.parent.localRotation = Quaternion.identity;
        Tick(30, tool, wearable);
        foreach (var item in new[] { tool, wearable })
            Assert.Equal((Vector3.zero, tilt, Draggable.state.none), (item.transform.localPosition, item.transform.parent.localRotation, item.state_t));
        tool.Click();
        Tick(1, tool);
        // A w larger than tilt's means the held tool turned toward identity, where w is 1.
        Assert.True(tool.transform.parent.localRotation.w > tilt.w);
        wearable.Click();
        Tick(1, wearable);
        // The wearable, clicked the same way, keeps the tilt.
        Assert.Equal(tilt, wearable.transform.parent.localRotation);
    }

    [Fact]
    public void Menu_fades_in_at_start_and_out_on_HideMenu()
    {
        var button = controller.menu_buttons[0];
        Tick(30, controller);
        Assert.Equal((1f, true), (button.alpha, button.gameObject.activeSelf));
        controller.HideMenu();
        Tick(30, controller);
        Assert.Equal((0f, false), (button.alpha, button.gameObject.activeSelf));
    }

    (float, float, Sprite, int) Sound() => (audio.source_music.volume, audio.source.volume, audio.muter.sprite, PlayerPrefs.GetInt("mute"));

    [Fact]
    public void Mute_silences_music_and_effects_is_saved_and_restored_at_start()
    {
        Assert.True(audio.source_music.isPlaying);
        audio.press_muter();
        // Played while muted, the pop must leave isPlaying false.
        audio.PlayRand(audio.pop, 0.9f, 1.1f);
        Assert.Equal(((0f, 0f, audio.muter_muted, 1), false), (Sound(), audio.source.isPlaying));
        audio.press_muter();
        Assert.Equal((0.5f, 1f, audio.muter_unmuted, 0), Sound());
        // Saving 1 and rerunning Start must bring back the muted state.
        PlayerPrefs.SetInt("mute", 1);
        audio.SendMessage("Start");
        Assert.Equal((0f, 0f, audio.muter_muted, 1), Sound());
    }
}
