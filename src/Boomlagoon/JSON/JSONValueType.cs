namespace Boomlagoon.JSON
{
    /// <summary>
    /// This enumeration represents the different types of values that a JSON value can hold.
    /// These values are returned by the JSONValue.Type property.
    /// </summary>
    public enum JSONValueType
    {
        /// <summary>
        /// Represents a string value. Use JSONValue.String to retrieve the value.
        /// </summary>
        String,
        /// <summary>
        /// Represents a number value. Use JSONValue.Number to retrieve the value.
        /// </summary>
        Number,
        /// <summary>
        /// Represents an object value. Use JSONValue.Object to retrieve the value.
        /// </summary>
        Object,
        /// <summary>
        /// Represents an array of values. Use JSONValue.Array to retrieve the value.
        /// </summary>
        Array,
        /// <summary>
        /// Represents a boolean value. Use JSONValue.Bool to retrieve the value.
        /// </summary>
        Boolean,
        /// <summary>
        /// Represents a null value.
        /// </summary>
        Null
    }
}
