using System.Collections.Generic;
using System.Reflection;
using Xunit;

namespace NetworkingCommon.Tests
{
    /// <summary>
    /// Stands for the game: records the result of every OnGetConfigComplete it is handed.
    /// </summary>
    public class GameCallback : DispatchProxy
    {
        public List<NetworkResult> ConfigResults = new List<NetworkResult>();

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (method.Name == "OnGetConfigComplete")
            {
                ConfigResults.Add((NetworkResult)args[0]);
            }
            return method.ReturnType == typeof(bool) ? false : null;
        }
    }

    /// <summary>
    /// Stands for a platform's config service: hands the next answer to GetConfigCompleted.
    /// </summary>
    public class ServiceConfigMgr : RemoteConfigMgr
    {
        public Dictionary<string, string> Answer;
        public string Error;

        public ServiceConfigMgr(INetworkMgrCallback networkMgr) : base(networkMgr) { }

        protected override void StartGetConfig()
        {
            GetConfigCompleted(Answer, Error == null, Error);
        }
    }

    public class RemoteConfigMgrTests
    {
        INetworkMgrCallback game = DispatchProxy.Create<INetworkMgrCallback, GameCallback>();
        ServiceConfigMgr config;

        public RemoteConfigMgrTests()
        {
            config = new ServiceConfigMgr(game);
        }

        List<NetworkResult> Results { get { return ((GameCallback)game).ConfigResults; } }

        [Fact]
        public void PlatformEntryOverridesAndFlagsAreRead()
        {
            config.Answer = new Dictionary<string, string>
            {
                { "speed", "1" },
                { "platform_pc", "{ \"speed\": \"fast \\\"pc\\\"\", \"count\": 5, \"on\": true }" },
                { "platform_ps5", "{ \"speed\": \"slow\" }" },
                { "flags", "a, b,,c" },
                { "Notes", "first" }
            };
            config.GetConfig("pc");

            Assert.Equal("fast \"pc\"", config.Configuration["speed"]);
            Assert.Equal("5", config.Configuration["count"]);
            Assert.Equal("true", config.Configuration["on"]);
            Assert.DoesNotContain(config.Configuration.Keys, k => k.StartsWith("platform_") || k == "flags");
            Assert.True(config.HasFlag("a") && config.HasFlag("b") && config.HasFlag("c"));
            Assert.Equal("first", config.Notes);
            Assert.True(config.IsDownloaded);
            Assert.Equal(new[] { NetworkResult.Success }, Results);
        }

        [Fact]
        public void FailureAfterSuccessKeepsEarlierConfigAndFlags()
        {
            config.Answer = new Dictionary<string, string> { { "speed", "1" }, { "flags", "a" } };
            config.GetConfig("pc");
            config.Answer = null;
            config.Error = "timeout";
            config.GetConfig("pc");

            Assert.True(config.DownloadFailed);
            Assert.Equal("1", config.Configuration["speed"]);
            Assert.True(config.HasFlag("a"));
            Assert.Equal(new[] { NetworkResult.Success, NetworkResult.Failure }, Results);
        }

        [Fact]
        public void AnswerWithoutFlagsLeavesNoneSet()
        {
            config.Answer = new Dictionary<string, string> { { "flags", "a" } };
            config.GetConfig("pc");
            config.Answer = new Dictionary<string, string> { { "speed", "2" } };
            config.GetConfig("pc");

            Assert.False(config.HasFlag("a"));
        }
    }
}
