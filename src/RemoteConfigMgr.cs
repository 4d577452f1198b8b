/*
 * Downloads a key-value configuration and exposes it to the game through a static Instance.
 * GetConfig records the platform and calls StartGetConfig, which a subclass overrides to fetch the
 * data and then report back through GetConfigCompleted. On success, that method merges the current
 * platform's JSON overrides into the top level, drops every platform_ entry, splits the
 * comma-separated flags value into a list and keeps Notes. It then stores the result and notifies
 * the network manager. On failure it sets DownloadFailed and reports Failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common;

namespace NetworkingCommon
{
    public abstract class RemoteConfigMgr
    {
        /// <summary>
        /// Set by each constructor, so the most recently constructed manager is the one exposed
        /// here.
        /// </summary>
        public static RemoteConfigMgr Instance;

        INetworkMgrCallback networkMgr;

        public Dictionary<string, string> Configuration = new Dictionary<string, string>();
        List<string> flags = new List<string>();
        public bool IsDownloaded;
        public bool DownloadFailed;

        public string Notes;

        string platformString;

        public RemoteConfigMgr(INetworkMgrCallback networkMgr)
        {
            this.networkMgr = networkMgr;
            Instance = this;
        }

        public bool HasFlag(string flag)
        {
            return flags.Contains(flag);
        }

        public void GetConfig(string platform)
        {
            this.DownloadFailed = false;
            // Only the entry with this exact key is merged later; for example, platform "pc" looks
            // up "platform_pc".
            this.platformString = "platform_" + platform;
            StartGetConfig();
        }

        protected virtual void StartGetConfig()
        { }

        protected void GetConfigCompleted(Dictionary<string, string> result, bool succeeded, string error)
        {
            if (succeeded)
            {
                gamestate.GameConsole.WriteLine("GetConfig complete", true);

                string platformDictionary;
                if (result.TryGetValue(platformString, out platformDictionary))
                {
                    SimpleJSON.JSONNode platformJsonObject = SimpleJSON.JSON.Parse(platformDictionary);
                    foreach (string key in platformJsonObject.Keys)
                    {
                        // Keys from the platform JSON overwrite top-level entries of the same
                        // name, so the platform value replaces the general one.
                        result[key] = platformJsonObject[key];
                    }
                }

                for (int i = 0; i < result.Count; ++i)
                {
                    var kv = result.ElementAt(i);

                    if (kv.Key.StartsWith("platform_"))
                    {
                        result.Remove(kv.Key);
                        // Removing during index-based iteration shifts later entries down, so the
                        // index steps back to revisit that slot; this pass also drops the entries
                        // of other platforms.
                        --i;
                    }
                }

                // Cleared even when no flags key arrives, so a new download never keeps flags from
                // an earlier one.
                flags.Clear();

                string remoteConfigflags;
                if (result.TryGetValue("flags", out remoteConfigflags))
                {
                    result.Remove("flags");

                    //Remove all whitespace
                    remoteConfigflags = new string(remoteConfigflags.Where(c => !char.IsWhiteSpace(c))
                                                                    .ToArray());

                    if (remoteConfigflags.Length > 0)
                    {
                        // For example, " a, b,,c" becomes "a,b,,c", which yields the flags a, b
                        // and c plus one logged error for the empty piece.
                        string[] flagsArray = remoteConfigflags.Split(',');
                        for (int i = 0; i < flagsArray.Length; i++)
                        {
                            if (flagsArray[i].Length > 0)
                            {
                                flags.Add(flagsArray[i]);
                            }
                            else
                            {
                                gamestate.GameConsole.WriteLine("Error: remote config flags contains non-string value", true);
                            }
                        }
                    }
                    else
                    {
                        // Reached when the flags value is empty or made only of whitespace.
                        gamestate.GameConsole.WriteLine("Error: remote config flags not array", true);
                    }
                }

                // Notes becomes null when the key is absent, because TryGetValue resets its out
                // argument.
                result.TryGetValue("Notes", out Notes);

                // The dictionary passed in becomes Configuration itself, after the removals above.
                this.Configuration = result;
                IsDownloaded = true;

                networkMgr.OnGetConfigComplete(NetworkResult.Success);
            }
            else
            {
                // Configuration, flags and IsDownloaded keep their earlier values on failure.
                DownloadFailed = true;
                gamestate.GameConsole.WriteLine("GetConfig failed: " + error, true);
                networkMgr.OnGetConfigComplete(NetworkResult.Failure);
            }
        }
    }
}
