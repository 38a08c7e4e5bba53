/*
 * Stores one preset setting as a typed value (string, bool, int, int array or float) and converts
 * it to and from text. Assigning Value picks the type from the runtime type of what is assigned,
 * and JSON input, the text constructor and Clone all go through that setter.
 * GetValueWithTypeString writes the value text, a delimiter and the numeric type code, and the
 * string constructor reads that form back. The file also holds small holder types for mesh names,
 * base-parameter sets and combo box entries.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PolygonX.view.utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PolygonX.view.VelraNixCommon
{

    //
    // PresetsValueItem
    //

    [Serializable]
    public class PresetsValueItem : ICloneable
    {

        private static string ValueTypeDelimeter = "|";
        /// <summary>
        /// The decimal separator is fixed to '.', so float text written by GetValueString and
        /// parsed by the string constructor does not depend on the current culture.
        /// </summary>
        private static NumberFormatInfo _provider = new NumberFormatInfo { NumberDecimalSeparator = "." };

        /// <summary>
        /// This format is used only for floats in GetValueString. Each ToString call sets it, and
        /// it stays in effect until the next one.
        /// </summary>
        string _format = String.Empty;
        object _value;
        PresetsValueItemType _type;
        public object Value
        {
            get => _value;
            set
            {
                // Newtonsoft.Json hands whole numbers as long, fractions as double and arrays as
                // JArray, so these are narrowed to the int, float and int[] forms. Any other type,
                // null included, leaves the item undefined with a null value.
                switch (value)
                {
                    case string text:
                        _type = PresetsValueItemType.itString;
                        _value = string.Copy((string)value);
                        break;
                    case bool booleanValue:
                        _type = PresetsValueItemType.itBool;
                        _value = (bool)value;
                        break;
                    case int[] intArray:
                        _type = PresetsValueItemType.itIntArray;
                        // The array is copied, so later changes to the caller's array don't alter
                        // this item.
                        _value = ((int[])value).ToArray();
                        break;
                    case JArray presetsJArray:
                        _type = PresetsValueItemType.itIntArray;
                        _value = presetsJArray.Select(jv => (int)jv).ToArray();
                        break;
                    case int intValue:
                        _type = PresetsValueItemType.itInteger;
                        _value = (int)value;
                        break;
                    case long longValue:
                        _type = PresetsValueItemType.itInteger;
                        _value = (int)(long)value;
                        break;
                    case float floatValue:
                        _type = PresetsValueItemType.itFloat;
                        _value = (float)value;
                        break;
                    case double doubleValue:
                        _type = PresetsValueItemType.itFloat;
                        _value = (float)(double)value;
                        break;
                    default:
                        _type = PresetsValueItemType.itUndefined;
                        _value = null;
                        break;
                }
            }
        }

        /// <summary>
        /// Newtonsoft.Json builds items through this constructor and passes the stored value back
        /// through the Value setter.
        /// </summary>
        [JsonConstructor]
        public PresetsValueItem(Object value)
        {
            Value = value;
        }

        /// <summary>
        /// Only the text before the first delimiter is decoded. Text without a delimiter is a
        /// plain string value; with a non-numeric type code, _type keeps its default and the value
        /// text is not read.
        /// </summary>
        public PresetsValueItem(string valueWithType)
        {
            string valueEncoded = valueWithType;
            // Text with no delimiter is taken as a plain string.
            _type = PresetsValueItemType.itString;
            if (valueWithType.Contains(ValueTypeDelimeter))
            {
                string[] values = valueWithType.Split(new string[] { ValueTypeDelimeter }, StringSplitOptions.None);
                valueEncoded = values[0];
                _type = PresetsValueItemType.itUndefined;
                if (int.TryParse(values[1], out int type))
                {
                    _type = (PresetsValueItemType)type;
                }
            }
            switch (_type)
            {
                case PresetsValueItemType.itString:
                    Value = valueEncoded;
                    break;
                case PresetsValueItemType.itBool:
                    // A failed parse leaves false, and the int and float cases below likewise fall
                    // back to 0.
                    bool.TryParse(valueEncoded, out bool boolValue);
                    Value = boolValue;
                    break;
                case PresetsValueItemType.itIntArray:
                    // Brackets are removed before splitting, so "[3,4]" gives {3, 4} and "[]"
                    // gives an empty array.
                    string arrText = valueEncoded.Replace("[", string.Empty).Replace("]", string.Empty);
                    int[] tmpArr = arrText.Length == 0 ? new int[0] : arrText.Split(',').Select(n => Convert.ToInt32(n)).ToArray();
                    Value = tmpArr;
                    break;
                case PresetsValueItemType.itInteger:
                    int.TryParse(valueEncoded, out int inValue);
                    Value = inValue;
                    break;
                case PresetsValueItemType.itFloat:
                    float.TryParse(valueEncoded, NumberStyles.Float, _provider, out float floatValue);
                    Value = floatValue;
                    break;
                case PresetsValueItemType.itUndefined:
                    Value = null;
                    break;
                // A numeric code outside the enum cases leaves Value unassigned, so GetValueString
                // returns an empty string.
                default: break;
            }
        }

        public string GetValueString()
        {
            switch (_type)
            {
                case PresetsValueItemType.itString:
                    return (string)Value;
                case PresetsValueItemType.itBool:
                    return ((bool)Value).ToString();
                case PresetsValueItemType.itIntArray:
                    return string.Format("[{0}]", string.Join(",", Value as int[]));
                case PresetsValueItemType.itInteger:
                    return ((int)Value).ToString();
                case PresetsValueItemType.itFloat:
                    // This uses the format from the last ToString call and the '.' separator; with
                    // an empty format, 2.5f gives "2.5".
                    return ((float)Value).ToString(_format, _provider);
                default:
                    return string.Empty;
            }
        }

        public string GetValueWithTypeString()
        {
            // For an int 5 this yields "5|" followed by the itInteger code, which the string
            // constructor parses back to 5.
            return GetValueString() + ValueTypeDelimeter + ((int)_type).ToString();
        }

        public Object Clone()
        {
            // The copy is rebuilt from the value alone, so its type is derived again and the float
            // format is not carried over.
            return new PresetsValueItem(_value);
        }

        public bool Equal(object eqValue)
        {
            // Both sides are compared as text, so an item holding int 7 equals 7L, and an item
            // holding true equals the string "True". A float item compares using its last ToString
            // format.
            var presetsValueItem = new PresetsValueItem(eqValue);
            return GetValueString() == presetsValueItem.GetValueString();
        }

        public override string ToString()
        {
            // The float format is reset here, so a plain ToString after ToString(format) gives
            // unformatted text.
            _format = string.Empty;
            return GetValueString();
        }

        public string ToString(string format)
        {
            _format = format;
            return GetValueString();
        }
    }


    /// <summary>
    /// Pairs a mesh name with a flag that marks it as changed.
    /// </summary>
    public class MeshNamesValueItem
    {
        public string Name { get; set; } = string.Empty;
        public bool Changed { get; set; }
    }



    //
    // BaseParamsValueItem
    //

    public class BaseParamsValueItem : ICloneable
    {
        // Поля
        public List<string> ChangedBaseParamsKeys { get; set; } = new List<string>();
        public Dictionary<string, PresetsValueItem> BaseParams { get; set; } = new Dictionary<string, PresetsValueItem>();

        // Реализация ICloneable
        public object Clone()
        {
            var baseParamsValueItem = new BaseParamsValueItem();
            baseParamsValueItem.ChangedBaseParamsKeys = ChangedBaseParamsKeys.Select(item => (string)item.Clone()).ToList();
            // Each PresetsValueItem is cloned, so editing the copy's items leaves the original's
            // items untouched.
            baseParamsValueItem.BaseParams = BaseParams.ToDictionary(entry => entry.Key, entry => (PresetsValueItem)entry.Value.Clone());
            return baseParamsValueItem;
        }
    }




    //
    // CustomComboBoxItem
    //

    public class CustomComboBoxItem
    {
        public int Value { get; set; } = -1;
        public string Label { get; set; } = string.Empty;

        public override string ToString()
        {
            // The shown text is Label passed through Trans.T rather than Label itself.
            return Trans.T(Label);
        }
    }

    public class PresetsComboBoxItem : CustomComboBoxItem
    {
        public string PatternName { get; set; } = string.Empty;
        public int Index { get; set; } = -1;
    }
}
