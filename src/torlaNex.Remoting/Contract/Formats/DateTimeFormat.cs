namespace torlaNex.Remoting.Contract.Formats
{
    /// <summary>
    /// Datetime constants
    /// </summary>
    public static class DateTimeFormat
    {
        /// <summary>
        /// Internal format for DateTime
        /// </summary>
        public const string InternalDateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Internal format for time
        /// </summary>
        public const string InternalTimeFormat = "HH.mm.ss";
    }
}
