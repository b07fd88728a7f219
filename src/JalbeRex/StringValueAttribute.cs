using System;

/// <summary>
/// Represents a string value
/// of an enum value.
/// </summary>
class StringValueAttribute : System.Attribute
{
    private string stringValue;

    public StringValueAttribute(string value)
    {
        this.stringValue = value;
    }

    /// <summary>
    /// Read-only, so the text is fixed by the constructor argument.
    /// </summary>
    public string Value
    {
        get { return this.stringValue; }
    }
}
