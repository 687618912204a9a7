namespace torlaNex.Remoting.Objects
{
    /// <summary>
    /// The data type names of field types; each value equals its name.
    /// </summary>
    public static class DataType
    {
        public const string String = "String";
        public const string LocaleString = "LocaleString";
        public const string Xml = "Xml";
        public const string CVL = "CVL";
        public const string Integer = "Integer";
        public const string Double = "Double";
        public const string DateTime = "DateTime";
        public const string Boolean = "Boolean";
        public const string File = "File";
    }
}
