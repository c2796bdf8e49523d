namespace MeetGuard.Guard
{
    /// <summary>
    /// How LicenseApi classifies a failed call; None on success.
    /// </summary>
    public enum ApiErrorKind
    {
        None,
        Transient,
        LicenseInvalid,
        ClientError
    }
}
