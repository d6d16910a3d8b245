/*
 * Converts attribute objects to and from a compact "number=value" string by reflection. Only
 * properties tagged with GeoPointAttributeFieldAttribute take part. Values pass through
 * TypeDescriptor converters in the invariant culture, so the text does not depend on the current
 * culture.
 */
using Aldavo.GeoData.Abstractions.Attributes;
using Aldavo.GeoData.Abstractions.Enums;
using System.ComponentModel;
using System.Reflection;

namespace Aldavo.GeoData.Abstractions.Helpers;

public static class GeoDataAttributes
{
    private const String Separator = ", ";
    private const Char   EqualityChar = '=';

    /// <summary>
    /// Returns null for null input, or when no tagged property has a value. For example, a
    /// GeoPositionAttributes with EngineSpeed 1500 and Odometer 42 gives "5=1500, 7=42". Entries
    /// appear in the order GetProperties returns them. Two properties tagged with the same name
    /// make Dictionary.Add throw.
    /// </summary>
    public static String? Serialize<T>(T? attributes)
    {
        if(attributes is null)
        {
            return null;
        }

        Dictionary<GeoPointAttributeName, String> result = new();
        PropertyInfo[] properties = typeof(T).GetProperties();

        foreach (PropertyInfo property in properties)
        {
            GeoPointAttributeFieldAttribute? attribute = property.GetCustomAttribute<GeoPointAttributeFieldAttribute>();

            if (attribute is not null)
            {
                Object? value = property.GetValue(attributes);

                if(value is not null)
                {
                    // A null from the converter becomes an empty value, which Deserialize later
                    // skips.
                    result.Add(attribute.Name, TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(value) ?? "");
                }
            }
        }
        
        if(result.Any() is false)
        {
            return null;
        }

        return String.Join(Separator, result.Select(v => $"{(Int32)v.Key}{EqualityChar}{v.Value}"));
    }
    
    /// <summary>
    /// Splits on ", " and then on '='. It skips entries whose key is not a number, is not a defined
    /// GeoPointAttributeName, or has an empty value, and text after a second '=' is dropped. If
    /// nothing remains, it returns null. Otherwise it sets each matching tagged property on a new
    /// T, so "5=1500, 7=42" gives EngineSpeed 1500 and Odometer 42. Keys with no tagged property on
    /// T are ignored. A value the converter cannot parse, such as "5=abc" for Int32?, throws.
    /// </summary>
    public static T? Deserialize<T>(String? serialized) where T : class, new()
    {
        if (String.IsNullOrEmpty(serialized))
        {
            return default;
        }
        
        Dictionary<GeoPointAttributeName, String> result = new();

        foreach (String[] keyAndValue in serialized
                                                       .Split(Separator, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                                                       .Select(s => s.Split(EqualityChar)))
        {
            Boolean isNumericKey = Int32.TryParse(keyAndValue.ElementAt(0), out Int32 attributeNumber);
            
            String? attributeValue = keyAndValue.ElementAtOrDefault(1);

            if (isNumericKey && Enum.IsDefined(typeof(GeoPointAttributeName), attributeNumber) && String.IsNullOrEmpty(attributeValue) is false)
            {
                // A key repeated in the input, such as "5=1, 5=2", makes Add throw.
                result.Add((GeoPointAttributeName)attributeNumber, attributeValue);
            }
        }
        
        if(result.Any() is false)
        {
            return default;
        }

        T target                  = new();
        PropertyInfo[] properties = typeof(T).GetProperties();

        foreach ((GeoPointAttributeName key, String value) in result)
        {
            PropertyInfo? selectedProperty = properties.FirstOrDefault(i =>
                                                                       {
                                                                           GeoPointAttributeFieldAttribute? attribute = i.GetCustomAttribute<GeoPointAttributeFieldAttribute>();
                                                                           return attribute is not null && attribute.Name == key;
                                                                       });

            selectedProperty?.SetValue(target, TypeDescriptor.GetConverter(selectedProperty.PropertyType).ConvertFromInvariantString(value));
        }

        return target;
    }
}
