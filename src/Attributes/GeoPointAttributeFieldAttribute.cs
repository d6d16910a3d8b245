/*
 * Marks a property or field with the attribute number that GeoDataAttributes uses as its key when
 * writing and reading attribute strings.
 */
using Aldavo.GeoData.Abstractions.Enums;

namespace Aldavo.GeoData.Abstractions.Attributes;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class GeoPointAttributeFieldAttribute : Attribute
{
    public GeoPointAttributeFieldAttribute(GeoPointAttributeName attributeName)
    {
        Name = attributeName;
    }

    public GeoPointAttributeName Name { get; }
}
