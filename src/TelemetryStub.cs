/*
 * Accepts telemetry calls and discards them, keeping only the login flag that callers set.
 */
using System;

namespace NetworkingCommon
{
    public class TelemetryStub : ITelemetryImpl
    {
        public bool IsLoggedIn { get; set; }

        public void FlushTelemetry() { }
        public void TelemetryEvent(string name, Object payload) { }
    }
}
