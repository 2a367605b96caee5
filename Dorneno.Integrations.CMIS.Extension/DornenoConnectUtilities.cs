/*
 * Creates typed Connect extended property values and reads them back by name.
 * SetExtendedProperties turns an arbitrary object into the matching ExtendedPropertyValue subtype.
 * Each getter finds the first entry with the given name and unwraps its value when it has the
 * expected subtype. The methods share only the logger.
 */
using ConnectWrapper.ConnectEntityService;
using log4net;
using System;
using System.Collections.Generic;

namespace Dorneno.Integrations.CMIS.Extension
{
    public class DornenoConnectUtilities
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(DornenoConnectUtilities));
        
        /// <summary>
        /// Returns null when name is null or empty, when value is null, or when propertyEnum is
        /// none of the four handled cases. Example: ("Count", "12", IntValue) gives an integer
        /// property holding 12. ("Flag", "yes", BoolValue) throws FormatException, because
        /// Convert.ToBoolean accepts only "true" or "false" strings.
        /// </summary>
        public static ExtendedPropertyValue SetExtendedProperties(string name, object value, ExtendedPropertyEnum propertyEnum)
        {
            ExtendedPropertyValue extendedProperty = null;
            if (!string.IsNullOrEmpty(name) && value != null)
            {
                switch (propertyEnum)
                {
                    case ExtendedPropertyEnum.BoolValue:
                        extendedProperty = new ExtendedPropertyBooleanValue()
                        {
                            Name = name,
                            Value = Convert.ToBoolean(value)
                        };
                        break;
                    case ExtendedPropertyEnum.DateTimeValue:
                        extendedProperty = new ExtendedPropertyDateTimeValue()
                        {
                            Name = name,
                            Value = Convert.ToDateTime(value)
                        };
                        break;
                    case ExtendedPropertyEnum.IntValue:
                        extendedProperty = new ExtendedPropertyIntegerValue()
                        {
                            Name = name,
                            Value = Convert.ToInt32(value)
                        };
                        break;
                    case ExtendedPropertyEnum.StringValue:
                        extendedProperty = new ExtendedPropertyStringValue()
                        {
                            Name = name,
                            Value = Convert.ToString(value)
                        };
                        break;
                }
            }
            return extendedProperty;

        }

        /// <summary>
        /// Returns string.Empty when the list is null or empty or no entry has that name. Names are
        /// compared exactly and case-sensitively. With duplicate names, the first entry wins.
        /// </summary>
        public static string GetExtendedPropertyStringValue(List<ExtendedPropertyValue> extendedPropertyValues, string name)
        {
            logger.Debug($"CommonUtility.GetExtendedPropertyStringValue: Start");
            string value = string.Empty;
            if (extendedPropertyValues != null && extendedPropertyValues.Count > 0)
            {
                var extendedProperty = extendedPropertyValues.Find(i => i.Name == name);
                if (extendedProperty != null)
                {
                    // A matching string entry whose Value is null gives null, not string.Empty.
                    if (extendedProperty is ExtendedPropertyStringValue)
                    {
                        value = (extendedProperty as ExtendedPropertyStringValue).Value;
                        logger.Debug($"Name='{name}'  Value='{value}'.");
                    }
                    else
                    {
                        // A found entry of any other subtype is an error rather than being
                        // converted.
                        throw new Exception($"'{name}' ExtendedProperty is not of 'String' type.");
                    }
                }
            }
            else
            {
                // Logged only for a null or empty list; a missing name returns the default without
                // a warning.
                logger.Warn($"No extended properties found for Case Entity");
            }
            logger.Debug($"CommonUtility.GetExtendedPropertyStringValue: End");
            return value;
        }

        /// <summary>
        /// Same lookup rules as the string getter. The default 0 means a missing property cannot be
        /// told apart from a stored 0.
        /// </summary>
        public static int GetExtendedPropertyIntValue(List<ExtendedPropertyValue> extendedPropertyValues, string name)
        {
            logger.Debug($"CommonUtility.GetExtendedPropertyStringValue: Start");
            int value = 0;
            if (extendedPropertyValues != null && extendedPropertyValues.Count > 0)
            {
                var extendedProperty = extendedPropertyValues.Find(i => i.Name == name);
                if (extendedProperty != null)
                {
                    if (extendedProperty is ExtendedPropertyIntegerValue)
                    {
                        value = (extendedProperty as ExtendedPropertyIntegerValue).Value;
                        logger.Debug($"Name='{name}'  Value='{value}'.");
                    }
                    else
                    {
                        throw new Exception($"'{name}' ExtendedProperty is not of 'String' type.");
                    }
                }
            }
            else
            {
                logger.Warn($"No extended properties found for Case Entity");
            }
            logger.Debug($"CommonUtility.GetExtendedPropertyStringValue: End");
            return value;
        }
        /// <summary>
        /// Same lookup rules; a missing property reads as false.
        /// </summary>
        public static bool GetExtendedPropertyBooleanValue(List<ExtendedPropertyValue> extendedPropertyValues, string name)
        {
            logger.Debug($"CommonUtility.GetExtendedPropertyBooleanValue: Start");
            bool value = false;
            if (extendedPropertyValues != null && extendedPropertyValues.Count > 0)
            {
                var extendedProperty = extendedPropertyValues.Find(i => i.Name == name);
                if (extendedProperty != null)
                {
                    if (extendedProperty is ExtendedPropertyBooleanValue)
                    {
                        value = (extendedProperty as ExtendedPropertyBooleanValue).Value;
                        logger.Debug($"Name='{name}'  Value='{value}'.");
                    }
                    else
                    {
                        throw new Exception($"'{name}' ExtendedProperty is not of 'String' type.");
                    }
                }
            }
            else
            {
                logger.Warn($"No extended properties found for Case Entity");
            }
            logger.Debug($"CommonUtility.GetExtendedPropertyBooleanValue: End");
            return value;
        }
        /// <summary>
        /// Same lookup rules; a missing property gives new DateTime(), which is 0001-01-01
        /// 00:00:00, the same as DateTime.MinValue.
        /// </summary>
        public static DateTime GetExtendedPropertyDateTimeValue(List<ExtendedPropertyValue> extendedPropertyValues, string name)
        {
            logger.Debug($"GetExtendedPropertyDateTimeValue: Start");
            DateTime value = new DateTime();
            if (extendedPropertyValues != null && extendedPropertyValues.Count > 0)
            {
                var extendedProperty = extendedPropertyValues.Find(i => i.Name == name);
                if (extendedProperty != null)
                {
                    if (extendedProperty is ExtendedPropertyDateTimeValue)
                    {
                        value = (extendedProperty as ExtendedPropertyDateTimeValue).Value;
                        logger.Debug($"Name='{name}'  Value='{value}'.");
                    }
                    else
                    {
                        throw new Exception($"'{name}' ExtendedProperty is not of 'String' type.");
                    }
                }
            }
            else
            {
                logger.Warn($"No extended properties found for Case Entity");
            }
            logger.Debug($"GetExtendedPropertyDateTimeValue: End");
            return value;
        }
    }
}
