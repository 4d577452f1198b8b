/*
 * Declares a telemetry backend that records named events with payloads, flushes them and tracks
 * login state.
 */
using System;

namespace NetworkingCommon
{
    public interface ITelemetryImpl
    {
        bool IsLoggedIn { get; set; }

        void FlushTelemetry();
        void TelemetryEvent(string name, Object payload);
    }
}
