/*
 * Calls the plugin's Awake by reflection, then drives a stub character forward with the walk key
 * up and then held, printing its forward speed each time.
 */
#:project ../src/RPWalk.csproj
#:property PublishAot=false
using HarmonyLib;
using RPWalk;
using SideLoader;

// The mod loader's part: Unity calls Awake.
AccessTools.Method(typeof(Plugin), "Awake").Invoke(new Plugin(), null);
if (args.Length > 0)
{
    // A non-numeric argument makes float.Parse throw; otherwise it replaces the 0.4 default.
    Plugin.WalkSpeedConfig.Value = float.Parse(args[0]);
}
var character = new LocalCharacterControl { MoveInput = new() { z = 1 } };
character.DetectMovementInputs();
Console.WriteLine($"Walk key up: speed {character.m_modifMoveInput.z}");
CustomKeybindings.HeldActions.Add("WalkKey");
character.DetectMovementInputs();
Console.WriteLine($"Walk key held: speed {character.m_modifMoveInput.z}");
