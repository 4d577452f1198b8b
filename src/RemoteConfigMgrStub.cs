/*
 * Completes every config request at once with an empty successful result, so IsDownloaded becomes
 * true with no flags or notes.
 */
using System.Collections.Generic;

namespace NetworkingCommon
{
    public class RemoteConfigMgrStub : RemoteConfigMgr
    {
        public RemoteConfigMgrStub(INetworkMgrCallback networkMgr) : base(networkMgr) { }

        protected override void StartGetConfig()
        {
            GetConfigCompleted(new Dictionary<string, string>(), true, null);
        }
    }
}
