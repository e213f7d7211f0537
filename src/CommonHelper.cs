using System.ComponentModel;
using System.Globalization;

namespace BuildingBlocks.ServiceContracts;

public static class CommonHelper
{
    /// <summary>
    /// Converts a value to the destination type. Null stays null, a nullable destination is
    /// converted to its underlying type, enums take their name or number, and anything else goes
    /// through the type converters and then Convert.ChangeType. A value that cannot be converted
    /// gives null.
    /// </summary>
    public static object To(object value, Type destinationType, CultureInfo culture)
    {
        if (value == null)
        {
            return null;
        }

        var targetType = Nullable.GetUnderlyingType(destinationType) ?? destinationType;
        if (targetType.IsInstanceOfType(value))
        {
            return value;
        }

        try
        {
            if (targetType.IsEnum)
            {
                return value is string name
                    ? Enum.Parse(targetType, name, true)
                    : Enum.ToObject(targetType, value);
            }

            if (targetType == typeof(Guid))
            {
                return Guid.Parse(Convert.ToString(value, culture)!);
            }

            var targetConverter = TypeDescriptor.GetConverter(targetType);
            if (targetConverter.CanConvertFrom(value.GetType()))
            {
                return targetConverter.ConvertFrom(null, culture, value);
            }

            var sourceConverter = TypeDescriptor.GetConverter(value.GetType());
            if (sourceConverter.CanConvertTo(targetType))
            {
                return sourceConverter.ConvertTo(null, culture, value, targetType);
            }

            return Convert.ChangeType(value, targetType, culture);
        }
        catch (Exception)
        {
            return null;
        }
    }
}
