using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Rhino.PrivateMeshCommands.Operations.Utils;

namespace Rhino.PrivateMeshCommands
{
  /// <summary>
  /// Attribute with which to decorate enums
  /// </summary>
  [Serializable(), AttributeUsage(AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = false)]
	sealed class HelpInfoAttribute : Attribute
	{
    /// <summary>
    /// Builds a help info attribute that has the chance to be hidden.
    /// It is assumed that if Description is null, the attribute was not meant to be shown,
    /// because it did not have a meaningful description.
    /// </summary>
    /// <param name="use">Whether it should be used or not. If false, description and title will be null.</param>
    public HelpInfoAttribute(bool use)
      : this(null, null, use)
    {
    }

    /// <summary>
    /// Builds a help info attribute.
    /// </summary>
    /// <param name="description">Description of this item, so it is not self-explanatory by its name</param>
    public HelpInfoAttribute(string description)
      : this(description, null, true)
    {
    }

    /// <summary>
    /// Builds a help info attribute.
    /// </summary>
    /// <param name="description">Description of this item, so it is not self-explanatory by its name</param>
    /// <param name="newTitle">New title for this item, in case we want a fancier syntax</param>
    /// <param name="show">Show or keep hidden, if there is a valid description anyway</param>
    public HelpInfoAttribute(string description, string newTitle, bool show)
    {
      this.Description = description;
      this.NewTitle = newTitle;
      this.Show = show;
    }

    /// <summary>
    /// Gets the description of this enumeration
    /// </summary>
    public string Description
    {
      get;
      set;
    }

    /// <summary>
    /// Gets the new title of this enumeration.
    /// </summary>
    public string NewTitle
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets whether to show the help info in a Display
    /// </summary>
    public bool Show
    {
      get;
      set;
    }

    /// <summary>
    /// Builds a new help info from declared title of the enumeration
    /// </summary>
    /// <param name="enumerationType"></param>
    /// <returns></returns>
    public static HelpInfoAttribute HelpTitle(Type enumerationType)
    {
      // Both null and non-enum types are rejected before any attributes are read.
      if (enumerationType == null)
      {
        throw new ArgumentNullException();
      }
      if (!enumerationType.IsEnum)
      {
        throw new ArgumentException("Must be an enumeration", "enumerationType");
      }

      // Inherited attributes are ignored, and because AllowMultiple is false at most one can be
      // returned, so the loop just takes the first.
      object[] attributes = enumerationType.GetCustomAttributes(typeof(HelpInfoAttribute), false);
      HelpInfoAttribute fieldHelp = null;
      foreach (HelpInfoAttribute attribute in attributes)
      {
        fieldHelp = attribute;
        break;
      }
      // With no attribute on the type, a title is built from the type name. For example,
      // "ETopologyStep" becomes description "topology step" and title "Topology Step".
      if (fieldHelp == null)
      {
        var name = enumerationType.Name;
        // A leading "E" is stripped only when the next letter is uppercase, so a name like "Edge"
        // keeps its first letter.
        if (name.StartsWith("E") && name.Length > 1 && char.IsUpper(name[1]))
        {
          name = name.Substring(1);
        }
        
        fieldHelp = new HelpInfoAttribute(StringUtil.UnCamelCase(name, minimizeInBetween: true), StringUtil.UnCamelCase(name, capitalized: true), true);
      }

      return fieldHelp;
    }

    /// <summary>
    /// Builds a new help info from declared title of the enumeration
    /// </summary>
    /// <param name="enumerationInstance"></param>
    /// <returns></returns>
    public static HelpInfoAttribute HelpTitle(Enum enumerationInstance)
    {
      if (enumerationInstance == null)
      {
        throw new ArgumentNullException();
      }

      // GetType on a boxed enum value gives its enum type, so the type-level title is shared by
      // every value.
      Type et = enumerationInstance.GetType();

      return HelpTitle(et);
    }

    /// <summary>
    /// Computes the help attributes of all enumeration values as an array
    /// </summary>
    /// <typeparam name="T">Type of enumeration</typeparam>
    /// <returns>Array of values and help attributes</returns>
    public static KeyValuePair<T, HelpInfoAttribute>[] HelpValues<T>() where T : struct
    {
      // typeof never yields null, so only the IsEnum check can fail here.
      Type et = typeof(T);
      if (et == null)
      {
        throw new ArgumentNullException();
      }
      if (!et.IsEnum)
      {
        throw new ArgumentException("Must be an enumeration", "T");
      }

      // Results are ordered like Enum.GetNames, which sorts by underlying value, not declaration
      // order. Each slot is found by matching the field name.
      string[] hardcodedValues = Enum.GetNames(et);
      KeyValuePair<T, HelpInfoAttribute>[] content = new KeyValuePair<T, HelpInfoAttribute>[hardcodedValues.Length];
      // GetFields also returns the instance "value__" field, but it has no matching name, so it
      // never fills a slot.
      FieldInfo[] declaredValues = et.GetFields();
      bool isAny = false;
      foreach (FieldInfo declaredValue in declaredValues)
      {
        bool isFlagged = false;
        string name = declaredValue.Name;
        object[] attributes = declaredValue.GetCustomAttributes(typeof(HelpInfoAttribute), false);
        foreach (HelpInfoAttribute attribute in attributes)
        {
          if (attribute != null)
          {
            for (int position = 0; position < hardcodedValues.Length; position++)
            {
              if (hardcodedValues[position] == name)
              {
                // This writes into the attribute object returned by reflection, so a derived title
                // is filled in only when none was given.
                if(attribute.NewTitle == null)
                {
                  attribute.NewTitle = StringUtil.UnCamelCase(name, capitalized: true);
                }
                content[position] = new KeyValuePair<T, HelpInfoAttribute>((T)declaredValue.GetValue(null), attribute);
                isAny = true;
                isFlagged = true;
                break;
              }
            }
            // Only the first HelpInfo attribute on a field is considered.
            break;
          }
        }
        if(!isFlagged)
        {
          // A value without an attribute gets a description made of its own name plus the type
          // description. For example, "AllFaces" in TessellationApplyTo gives "All faces
          // tessellation apply to".
          string title = HelpTitle(et).Description;
          for (int position = 0; position < hardcodedValues.Length; position++)
          {
            if (hardcodedValues[position] == name)
            {
              content[position] = new KeyValuePair<T, HelpInfoAttribute>((T)declaredValue.GetValue(null), new HelpInfoAttribute(StringUtil.UnCamelCase(name, capitalized: true, minimizeInBetween: true) + " " + title,
                                                                                                                                StringUtil.UnCamelCase(name, capitalized: true),
                                                                                                                                true));
              isAny = true;
              isFlagged = true;
              break;
            }
          }
        }
      }
      // When no enum field matched, null is returned instead of an array of empty pairs, so
      // callers must check for null.
      return isAny ? content : null;
    }

    
    /// <summary>
    /// Computes the HelpInfoAttribute of an enumeration value
    /// </summary>
    /// <typeparam name="T">Type of enumeration</typeparam>
    /// <param name="value">Value</param>
    public static HelpInfoAttribute HelpValue<T>(T value) where T : struct
    {
      Type et = typeof(T);
      if (!et.IsEnum)
      {
        throw new ArgumentException("T");
      }
      // An undefined value, such as a flag combination not declared as a field, makes name null,
      // and GetField then throws.
      string name = Enum.GetName(et, value);
      FieldInfo field = et.GetField(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.GetField);
      object[] attributes = field.GetCustomAttributes(typeof(HelpInfoAttribute), false);

      foreach (HelpInfoAttribute attribute in attributes)
      {
        if(attribute.NewTitle == null)
        {
          attribute.NewTitle = StringUtil.UnCamelCase(name, capitalized: true);
        }
        return attribute;
      }

      // Without an attribute, the raw field name is used as both description and title, with no
      // splitting into words.
      return new HelpInfoAttribute(name, name, true);
    }
  }
}
