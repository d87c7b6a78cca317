/*
 * The modifier keys a hotkey can hold; X11Keyboard grabs Win as Mod4.
 */
namespace GalaxyBudsClient.Platform.Model;

public enum ModifierKeys
{
    Control,
    Shift,
    Alt,
    Win
}
