namespace Elvalin.Kiosk.Core.Models.Services.Messages
{
    /// <summary>
    /// Error code definitions
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        ///Authorization failed
        /// </summary>
        AuthorizationFailed = 1,
        /// <summary>
        ///Unknown topic
        /// </summary>
        UnknownTopic = 2,
        /// <summary>
        ///Internal error
        /// </summary>
        InternalError = 3,
        /// <summary>
        ///Filter syntax error
        /// </summary>
        FilterSyntaxError = 4,
        /// <summary>
        ///Invalid subscription id
        /// </summary>
        UnknownSubscription = 5,
    }
}
