/*
 * These are the states GetAccessStatus assigns; HasAccess admits ValidLicense and
 * NoLicenseTrialActive.
 */
namespace MeetGuard.Guard
{
    public enum LicenseCheckState
    {
        NoLicenseNeverStarted,
        NoLicenseTrialActive,
        TrialExpired,
        ValidLicense,
        ExpiredPlanLocked,
        InvalidLicense
    }
}
