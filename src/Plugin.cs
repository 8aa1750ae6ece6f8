using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;
using BepInEx.Configuration;
using SideLoader;

namespace RPWalk
{
    // The [BepInPlugin] attribute is what allows BepInEx to obtain metadata for your mod.
    // Use the GUID to set a unique ID for your mod.
    [BepInPlugin(GUID, NAME, VERSION)]
    public class Plugin : BaseUnityPlugin
    {
        /// <summary>
        /// The GUID also serves as the Harmony ID and should stay unchanged so other mods can find
        /// this one.
        /// </summary>
        public const string GUID = "Selsarix.RPWalk";
        public const string NAME = "RP Walk";
        public const string VERSION = "1.0.0";

        internal static ManualLogSource Log;

        // A config value for the speed multiplier used while holding the walk key.
        public static ConfigEntry<float> WalkSpeedConfig;

        internal void Awake()
        {
            // Log is assigned first so the static logger is ready before anything else writes to
            // it.
            Log = base.Logger;

            Log.LogMessage($"{NAME} {VERSION} has started!");

            // Adding a value to the BepInEx config this way, you can access the value via the variable later, and it also persists between game launches.
            WalkSpeedConfig = Config.AddSetting("RPWalk", "WalkSpeed", 0.4f, new ConfigDescription("The speed multiplier when holding the walk key.", new AcceptableValueRange<float>(0.1f, 1f)));

            #region Patching
            // PatchAll applies every [HarmonyPatch] class in this assembly, so patches take effect
            // only after this line and are tracked under the GUID as the Harmony ID.
            new Harmony(GUID).PatchAll();
            #endregion

            // Setup Keybindings
            CustomKeybindings.AddAction("WalkKey", KeybindingsCategory.CustomKeybindings, ControlType.Keyboard, InputType.Button);
        }

        /// <summary>
        /// The target method is named by string, so a rename in the game's LocalCharacterControl is
        /// not caught when compiling.
        /// </summary>
        [HarmonyPatch(typeof(LocalCharacterControl), "DetectMovementInputs")]
        public class LocalCharacterControl_DetectMovementInputs
        {
            static void Postfix(ref Vector3 ___m_modifMoveInput)
            {
                if (CustomKeybindings.GetKey("WalkKey"))
                {
                    ___m_modifMoveInput *= WalkSpeedConfig.Value;
                }
            }
        }
        
        internal void Update()
        {

        }
    }
}
