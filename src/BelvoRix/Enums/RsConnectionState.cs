namespace BelvoRix.Enums
{
    /// <summary>
    /// The first member is the default value, so an unset state reads as connected.
    /// </summary>
    public enum RsConnectionState
    {
        connected,
        connecting,
        close,
        authenticationError,
        /// <summary>
        /// Last member with value 4; inserting members shifts the values of later ones.
        /// </summary>
        notSet
    }
}
