// Stand-ins for Unity, BepInEx, SideLoader and the game, with only the members used here.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
    public class MonoBehaviour;

    public struct Vector3
    {
        public float x, y, z;

        public static Vector3 operator *(Vector3 a, float d) => new() { x = a.x * d, y = a.y * d, z = a.z * d };
    }
}

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute;

    public class BaseUnityPlugin : MonoBehaviour
    {
        protected Logging.ManualLogSource Logger = new();
        protected Configuration.ConfigFile Config = new();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogMessage(object data) => Console.WriteLine(data);
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        public ConfigEntry<T> AddSetting<T>(string section, string key, T defaultValue, ConfigDescription description) => new() { Value = defaultValue };
    }

    public class ConfigEntry<T>
    {
        /// <summary>
        /// This is a plain field, so assigning Value ignores the range given to AddSetting, unlike
        /// BepInEx, whose ConfigEntry clamps assigned values to its AcceptableValueRange.
        /// </summary>
        public T Value;
    }

    public class ConfigDescription(string description, object acceptableValues);

    public class AcceptableValueRange<T>(T minValue, T maxValue);
}

namespace SideLoader
{
    public enum KeybindingsCategory { CustomKeybindings }
    public enum ControlType { Keyboard }
    public enum InputType { Button }

    public static class CustomKeybindings
    {
        static readonly HashSet<string> Actions = new();

        // The keyboard's part: the actions whose keys are held.
        public static readonly HashSet<string> HeldActions = new();

        public static void AddAction(string name, KeybindingsCategory category, ControlType controlType, InputType type) => Actions.Add(name);

        public static bool GetKey(string name) => Actions.Contains(name) && HeldActions.Contains(name);
    }
}

public class LocalCharacterControl
{
    public Vector3 MoveInput, m_modifMoveInput;

    public void DetectMovementInputs() => m_modifMoveInput = MoveInput;
}
