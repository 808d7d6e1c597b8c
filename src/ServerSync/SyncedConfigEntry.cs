/*
 * Wraps a BepInEx ConfigEntry<T>, passing Value straight through to it. It also carries an
 * optional LocalBaseValue and a SynchronizedConfig flag that starts as true.
 */
namespace ServerSync
{
    using BepInEx;
    using BepInEx.Configuration;
    using HarmonyLib;
    using JetBrains.Annotations;
    using UnityEngine;

    [PublicAPI]
    internal abstract class OwnConfigEntryBase
    {
        public object LocalBaseValue;

        public abstract ConfigEntryBase BaseConfig { get; }
        public bool SynchronizedConfig = true;
    }

    [PublicAPI]
    internal class SyncedConfigEntry<T> : OwnConfigEntryBase
    {
        public readonly ConfigEntry<T> SourceConfig;

        public override ConfigEntryBase BaseConfig => SourceConfig;

        public SyncedConfigEntry(ConfigEntry<T> sourceConfig)
        {
            SourceConfig = sourceConfig;
        }

        public T Value
        {
            get => SourceConfig.Value;
            set => SourceConfig.Value = value;
        }

        /// <summary>
        /// While LocalBaseValue is null, the value goes straight into the entry. Otherwise it
        /// replaces LocalBaseValue and the entry is left unchanged. Passing null for a
        /// reference-type T clears LocalBaseValue, so the next call writes to the entry again.
        /// </summary>
        public void AssignLocalValue(T value)
        {
            if (LocalBaseValue == null)
            {
                Value = value;
            }
            else
            {
                LocalBaseValue = value;
            }
        }
    }
}
