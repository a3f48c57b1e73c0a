// Plays the scene's and the player's part.
using System;
using System.Linq;
using UnityEngine;

// Builds a Controller, an AudioControl and one Draggable for each value of Draggable.type, then
// sends Awake to all of them followed by Start to all. It then drives them with batches of
// FixedUpdate calls and prints the menu alpha, held item, collider, count of items in state none,
// sound settings and saved mute flag.
var controller = new Controller { draggable_collider = new(), menu_buttons = [new() { alpha = 0 }, new() { alpha = 0 }] };
controller.draggable_collider.SetActive(false);
var audio = new AudioControl { source = new(), source_music = new() { volume = 0.5f }, pop = new(), muter = new(), muter_unmuted = new(), muter_muted = new() };
var items = Enum.GetValues<Draggable.type>().Select(t => new Draggable { type_t = t,
    transform = { parent = new() { localRotation = new() { z = 0.2f, w = 0.98f } }, localPosition = new() { x = 20 } } }).ToArray();
MonoBehaviour[] scripts = [controller, audio, .. items];
// Every Awake runs before any Start, as in Unity, so Controller.Instance is already set when the
// other scripts start.
foreach (var m in "Awake Start".Split()) foreach (var s in scripts) s.SendMessage(m);
// With ticks of 0 this only prints the current state, which the muter steps use.
void Step(string what, int ticks = 30) {
    for (int i = 0; i < ticks; i++) foreach (var s in scripts) s.SendMessage("FixedUpdate");
    Console.WriteLine($"{what}: menu {controller.menu_buttons[0].alpha:0.##}, held {controller.clicked_on?.type_t} {controller.state_t}, collider {controller.draggable_collider.activeSelf}, home {items.Count(d => d.state_t == Draggable.state.none)}, " +
        $"pitch {audio.source.pitch:0.##}, volume {audio.source_music.volume}/{audio.source.volume}, muted {audio.muter.sprite == audio.muter_muted}, saved {PlayerPrefs.GetInt("mute")}");
}
items[2].Click(); Step("start, gliding lipstick clicked", 1);
Step("ticks");
items[2].Click(); Step("lipstick", 1);
items[3].Click(); Step("eyeshadow");
controller.HideMenu(); Step("HideMenu");
audio.press_muter(); Step("muter", 0);
audio.press_muter(); Step("muter", 0);
