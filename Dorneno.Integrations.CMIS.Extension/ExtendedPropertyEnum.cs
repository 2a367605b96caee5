namespace Dorneno.Integrations.CMIS.Extension
{
    /// <summary>
    /// Indicates the type of extended property
    /// </summary>
    public enum ExtendedPropertyEnum
    {
        /// <summary>
        /// extended property has a string value
        /// </summary>
        StringValue,
        /// <summary>
        /// extended property has a int value
        /// </summary>
        IntValue,
        /// <summary>
        /// extended property has a date value
        /// </summary>
        DateTimeValue,
        /// <summary>
        /// extended property has a boolean value
        /// </summary>
        BoolValue
    }
}
