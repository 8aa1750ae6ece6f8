/*
 * Runs Awake once in the static constructor, then checks the 0.4 setting, the Harmony patch owned
 * by the plugin's GUID, the WalkKey action, and walk scaling.
 */
#:package xunit.v3@3.2.2
#:project ../src/RPWalk.csproj
#:property PublishAot=false
using HarmonyLib;
using RPWalk;
using SideLoader;
using Xunit;

public class PluginTests
{
    static PluginTests() => AccessTools.Method(typeof(Plugin), "Awake").Invoke(new Plugin(), null);

    [Fact]
    public void AwakeAddsSettingPatchAndWalkKey()
    {
        Assert.Equal(0.4f, Plugin.WalkSpeedConfig.Value);
        Assert.Contains(Plugin.GUID, Harmony.GetPatchInfo(typeof(LocalCharacterControl).GetMethod("DetectMovementInputs")).Owners);
        CustomKeybindings.HeldActions.Add("WalkKey");
        Assert.True(CustomKeybindings.GetKey("WalkKey"));
    }

    [Fact]
    public void WalkKeyScalesMovementByWalkSpeed()
    {
        var character = new LocalCharacterControl { MoveInput = new() { z = 1 } };
        CustomKeybindings.HeldActions.Add("WalkKey");
        character.DetectMovementInputs();
        Assert.Equal(0.4f, character.m_modifMoveInput.z);
        // The held set is static and shared by all tests, so clearing it releases the key and
        // leaves z at 1.
        CustomKeybindings.HeldActions.Clear();
        character.DetectMovementInputs();
        Assert.Equal(1f, character.m_modifMoveInput.z);
    }
}
