using System;
using System.Globalization;
using System.Resources;

namespace Utilities
{
  /// <summary>
  /// Turns enum values into the texts shown for them and back. The text of a value is the resource
  /// string keyed by the enum's type name and the value's name (DrawCategory_Elevation), else the
  /// value's name.
  /// </summary>
  public static class EnumDescConverter
  {
    public static string GetEnumDescription(ResourceManager resourceManager, CultureInfo culture, Enum value)
    {
      string description = resourceManager.GetString(value.GetType().Name + "_" + value, culture);
      return description ?? value.ToString();
    }

    /// <summary>
    /// The value whose text is description; throws for a text that matches none.
    /// </summary>
    public static object GetEnumValue(ResourceManager resourceManager, CultureInfo culture, Type enumType, string description)
    {
      foreach (Enum value in Enum.GetValues(enumType))
      {
        if (GetEnumDescription(resourceManager, culture, value) == description)
          return value;
      }
      throw new ArgumentException(string.Format("'{0}' is no {1}.", description, enumType.Name));
    }
  }
}
