/*
 * Converts between component objects and SmartLink rows by reflecting over properties marked with
 * SmartLinkDataFieldAttribute, SmartLinkDataTableAttribute or SmartLinkExtendedFieldsAttribute.
 * BuildSmartLinkObject reads a component into a row, and it recurses into child collections to
 * build nested tables. The BuildObjectFromSmartLink overloads go the other way: the list overload
 * creates one component per row and hands each to the single-row overload, which fills the
 * properties and recurses for child tables. Row keys are upper-cased in both directions, so a
 * property's mapped name matches a row key regardless of case. No state is shared between calls;
 * the session and extra field names are passed down to every object built, children included.
 */
using Pelreria.SmartLinkSDK.Attributes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Pelreria.SmartLinkSDK
{
    /// <summary>
    ///     Class to Build the Smartlink Object
    /// </summary>
    class ObjectBuilder
    {
        /// <summary>
        /// Creates one new TComponentTypes per row, in table order, fills it through the single-row
        /// overload and appends it to the caller's list, keeping any items already there. If a row
        /// fails, the exception propagates and the rows built before it stay in the list.
        /// </summary>
        internal static void BuildObjectFromSmartLink<TComponentTypes>(
            SmartLinkDataTable smartLinkDataTable, List<TComponentTypes> collectionToBuild, OperatorSession session, String[] extraFields)
            where TComponentTypes : IBuildableComponent, new()
        {
            // Checked before the loop, so a null list fails even when the table has no rows.
            if (collectionToBuild == null)
            {
                throw new SmartLinkSDKException("Object Collection to build should not be null.");
            }

            foreach (SmartLinkDataRow smartLinkData in smartLinkDataTable)
            {
                TComponentTypes componentToBuild = new TComponentTypes();
                BuildObjectFromSmartLink(smartLinkData, componentToBuild, session, extraFields);
                collectionToBuild.Add(componentToBuild);
            }
        }



        /// <summary>
        /// Builds one row from a component. A field-attributed property is included only when its
        /// OperationAllowed flags share a bit with the operation. Table-attributed properties
        /// become child tables of recursively built rows.
        /// </summary>
        internal static SmartLinkDataRow BuildSmartLinkObject(IBuildableComponent component, SmartLinkDataOperation operation)
        {
            SmartLinkDataRow smartLinkData = null;
            // Updated before each property's attributes are read, so the rethrown exception names
            // the property being processed when the failure happened.
            String currentPropName="";
            try
            {
                smartLinkData = new SmartLinkDataRow();
                // NonPublic is included, so private and internal properties that carry the
                // attributes are mapped too.
                PropertyInfo[] properties = component.GetType().GetProperties(BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

                foreach (PropertyInfo propInfo in properties)
                {
                    currentPropName = propInfo.Name;
                    SmartLinkDataFieldAttribute smartLinkAttribute = Attribute.GetCustomAttribute(propInfo, typeof(SmartLinkDataFieldAttribute)) as SmartLinkDataFieldAttribute;

                    if (smartLinkAttribute != null)
                    {
                        string propName = propInfo.Name;
                        if (!String.IsNullOrEmpty(smartLinkAttribute.SmartLinkDataField))
                            propName = smartLinkAttribute.SmartLinkDataField;

                        // Bitwise overlap test: with OperationAllowed bits 0b011 and an operation
                        // of 0b010 the result is 0b010, so the property is written; an operation
                        // of 0b100 gives 0 and the property is skipped.
                        if ((smartLinkAttribute.OperationAllowed & operation) != 0)
                        {
                            if (propInfo.CanRead)
                            {
                                //18647 - if the property type is complex, and it has an attribute that states the type converter to use, we will
                                //apply the type converter to build the string containing the value of this property
                                object valueToConvert = null;
                                // The converter class is resolved from its type name and
                                // instantiated for each property, and the row receives the
                                // converter's string form instead of the raw value's ToString.
                                TypeConverterAttribute typeconverter = Attribute.GetCustomAttribute(propInfo, typeof(TypeConverterAttribute)) as TypeConverterAttribute;
                                if (typeconverter != null)
                                {
                                    TypeConverter converter = Activator.CreateInstance(Type.GetType(typeconverter.ConverterTypeName)) as TypeConverter;
                                    valueToConvert = converter.ConvertToString(propInfo.GetValue(component, null));
                                }
                                else
                                {
                                    valueToConvert = propInfo.GetValue(component, null);
                                }

                                // A null value is stored as the literal marker text rather than an
                                // empty string.
                                smartLinkData.Add(propName.ToUpper(), new SmartLinkDataValue(valueToConvert == null ? "SMARTLINK_VALUE_NOT_SET" : valueToConvert.ToString()));
                            }
                        }
                    }
                    else
                    {
                        // Reached only when the field attribute is absent, so a property carrying
                        // both attributes is treated purely as a field.
                        SmartLinkDataTableAttribute tableAttribute = Attribute.GetCustomAttribute(propInfo, typeof(SmartLinkDataTableAttribute)) as SmartLinkDataTableAttribute;
                        if (tableAttribute != null)
                        {
                            // This flag drops the collection from the row for every operation, not
                            // just selected ones.
                            if (!tableAttribute.IgnoreForAddUpdate)
                            {
                                string propName = propInfo.Name;
                                if (!String.IsNullOrEmpty(tableAttribute.SmartLinkDataTableName))
                                    propName = tableAttribute.SmartLinkDataTableName;

                                if (propInfo.CanRead)
                                {
                                    SmartLinkDataTable childSmartLinkDataCollection = new SmartLinkDataTable();
                                    // The child table is attached to the row before it is filled;
                                    // elements that are not IBuildableComponent are skipped
                                    // without error.
                                    smartLinkData.Add(propName.ToUpper(), childSmartLinkDataCollection);
                                    ICollection elementList = propInfo.GetValue(component, null) as ICollection;

                                    foreach (var element in elementList)
                                    {
                                        IBuildableComponent elementToBuild = element as IBuildableComponent;

                                        if (elementToBuild != null)
                                            childSmartLinkDataCollection.Add(BuildSmartLinkObject(elementToBuild, operation));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the original message is carried over, not the exception itself. Because
                // nested calls wrap their own failures first, a child failure yields messages
                // naming the outer property and then the inner one.
                Exception ex2 = new Exception("Current property : "+ currentPropName + Environment.NewLine+ ex.Message );
                throw ex2;
            }
            return smartLinkData;
        }

        /// <summary>
        /// Fills an existing component from one row. The session is assigned before any property is
        /// read. A mapped field absent from the row leaves its property unchanged.
        /// </summary>
        internal static void BuildObjectFromSmartLink(SmartLinkDataRow smartLinkData, IBuildableComponent objectToBuild, OperatorSession session, String[] extraFields)
        {
            if (objectToBuild == null)
            {
                throw new SmartLinkSDKException("Object to build cannot be null.");
            }

            objectToBuild.Session = session;
            PropertyInfo[] properties = objectToBuild.GetType().GetProperties(BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            foreach (PropertyInfo propInfo in properties)
            {
                try
                {
                    SmartLinkDataFieldAttribute smartLinkAttribute = Attribute.GetCustomAttribute(propInfo, typeof(SmartLinkDataFieldAttribute)) as SmartLinkDataFieldAttribute;

                    if (smartLinkAttribute != null)
                    {
                        string propName = propInfo.Name;
                        if (!String.IsNullOrEmpty(smartLinkAttribute.SmartLinkDataField))
                            propName = smartLinkAttribute.SmartLinkDataField;

                        if (propInfo.CanWrite)
                        {
                            Type propertyType = propInfo.PropertyType;
                            Object parsedValue = null;
                            // Lookup uses the upper-cased mapped name, matching the keys written
                            // by BuildSmartLinkObject.
                            if (smartLinkData.ContainsKey(propName.ToUpper()))
                            {
                                //18647 - If the Attribute has a type converter to apply, we will call the convertfromstring instead of changine the object type
                                TypeConverterAttribute typeconverter = Attribute.GetCustomAttribute(propInfo, typeof(TypeConverterAttribute)) as TypeConverterAttribute;
                                if (typeconverter != null)
                                {
                                    TypeConverter converter = Activator.CreateInstance(Type.GetType(typeconverter.ConverterTypeName)) as TypeConverter;
                                    parsedValue = converter.ConvertFromString(((SmartLinkDataValue)smartLinkData[propName.ToUpper()]).Value.ToString());
                                }
                                else
                                {
                                   // For a Nullable property an empty value leaves parsedValue
                                   // null, so "" sets an int? to null while "42" sets it to 42.
                                   // Any other type goes straight through Convert.ChangeType, so
                                   // "42" for an int property becomes 42.
                                   if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                                    { //Nullable types handling
                                        SmartLinkDataValue value = smartLinkData[propName.ToUpper()] as SmartLinkDataValue;
                                        if (value.Value != "")
                                            parsedValue = Convert.ChangeType(value.Value, Nullable.GetUnderlyingType(propertyType));
                                    }
                                    else
                                    {
                                        SmartLinkDataValue value = smartLinkData[propName.ToUpper()] as SmartLinkDataValue;
                                        parsedValue = Convert.ChangeType(value.Value, propertyType);
                                    }
                                }
                                // Also runs when parsedValue is still null, explicitly clearing a
                                // nullable property.
                                propInfo.SetValue(objectToBuild, parsedValue, null);
                            }
                        }
                    }
                    else
                    {
                        SmartLinkDataTableAttribute tablenAttribute = Attribute.GetCustomAttribute(propInfo, typeof(SmartLinkDataTableAttribute)) as SmartLinkDataTableAttribute;
                        if (tablenAttribute != null)
                        {
                            string propName = propInfo.Name;
                            if (!String.IsNullOrEmpty(tablenAttribute.SmartLinkDataTableName))
                                propName = tablenAttribute.SmartLinkDataTableName;

                            if (propInfo.CanWrite)
                            {
                                Type propertyType = propInfo.PropertyType;

                                // The property is always replaced by a fresh collection from the
                                // first constructor of its declared type, invoked with no
                                // arguments. This happens even when the row holds no entry for the
                                // table, leaving an empty collection.
                                IList collection = propertyType.GetConstructors()[0].Invoke(null) as IList;
                                propInfo.SetValue(objectToBuild, collection, null);

                                if (smartLinkData.ContainsKey(propName.ToUpper()))
                                {
                                    SmartLinkDataTable childSmartLinkDataCollection = smartLinkData[propName.ToUpper()] as SmartLinkDataTable;
                                    // Element type comes from the attribute's type member rather
                                    // than from the collection type. Its first constructor must
                                    // take no arguments.
                                    ConstructorInfo[] objectInfo = tablenAttribute.type.GetConstructors();

                                    foreach (SmartLinkDataRow childRow in childSmartLinkDataCollection)
                                    {
                                        Object subElementToBuild = objectInfo[0].Invoke(null);
                                        DataComponent childObject = subElementToBuild as DataComponent;
                                        
                                        // Each element type must implement IBuildableComponent;
                                        // the recursion passes down the same session and extra
                                        // field names.
                                        BuildObjectFromSmartLink(childRow, (IBuildableComponent) subElementToBuild, session, extraFields);
                                        collection.Add(subElementToBuild);
                                    }
                                }
                            }
                        }
                        else
                        {
                            SmartLinkExtendedFieldsAttribute extendAttribute = Attribute.GetCustomAttribute(propInfo, typeof(SmartLinkExtendedFieldsAttribute)) as SmartLinkExtendedFieldsAttribute;
                            // Runs only when the caller supplied extra field names. With names
                            // {"Color", ""} and a row key "COLOR", the new row gets "Color" in the
                            // caller's casing. The empty name and names missing from the row are
                            // skipped.
                            if (extendAttribute != null && extraFields != null)
                            {
                                SmartLinkDataRow extraData = new SmartLinkDataRow();
                                foreach(String field in extraFields)
                                {
                                    if(!string.IsNullOrEmpty(field))
                                    {
                                        if(smartLinkData.ContainsKey(field.ToUpper()))
                                        {
                                            SmartLinkDataValue value = smartLinkData[field.ToUpper()] as SmartLinkDataValue;
                                            extraData.Add(field, value);
                                        }
                                    }
                                }
                                propInfo.SetValue(objectToBuild, extraData, null);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Unlike BuildSmartLinkObject, the original exception is kept as the inner
                    // exception, so nested failures form a chain of "Could not parse" messages
                    // down to the failing property.
                    Exception ex2 = new Exception("Could not parse " + propInfo.Name, ex);
                    throw ex2;
                }
            }
        }
    }
}
