/*
 * Delegate signatures for reporting step text with a progress status and log flag, messages,
 * numeric progress, and close requests.
 */
namespace RalteTec.GDBManager
{
    internal delegate void SetStepTextCallback(string step, GeoDataBase.ProgressStatus status, bool isAppendLog);
    internal delegate void SetMessageCallback(string message);
    internal delegate void SetProgressCallback(double progress);
    internal delegate void CloseTimeCallback();
    internal delegate void CloseFormCallback(bool forcedShowLog);
}
