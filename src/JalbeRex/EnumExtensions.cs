/*
 * Looks up the text of the StringValueAttribute placed on an enum member through reflection,
 * returning null when the member has none.
 */
using System;

internal static class EnumExtensions
{
    public static string GetEnumStringValue(Enum value)
    {
        string output = null;
        Type type = value.GetType();

        //Look for our 'StringValueAttribute'
        //in the field's custom attributes
        System.Reflection.FieldInfo fi = type.GetField(value.ToString());
        StringValueAttribute[] attrs =
           fi.GetCustomAttributes(typeof(StringValueAttribute),
                                   false) as StringValueAttribute[];
        // If a member carries several such attributes, only the first one's text is returned.
        if (attrs.Length > 0)
        {
            output = attrs[0].Value;
        }

        return output;
    }
}
