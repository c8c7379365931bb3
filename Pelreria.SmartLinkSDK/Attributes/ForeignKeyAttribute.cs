using System;
using Pelreria.Enumeration;

namespace Pelreria.SmartLinkSDK.Attributes
{
  /// <summary>
  /// Carries only a lookup table name. AttributeUsage is not set, so the defaults apply: any
  /// target, single use, inherited.
  /// </summary>
  public class ForeignKeyAttribute : Attribute
    {
        string _tableName;

        /// <summary>
        /// Creates a new instance of the <see cref="ForeignKeyAttribute"/> class
        /// </summary>
        public ForeignKeyAttribute(string tableName)
        {
            _tableName = tableName;
        }

        /// <summary>
        /// Gets the table name to with lookup takes place
        /// </summary>
        public string TableName
        {
            get { return _tableName; }
        }
    }

    #region Field Validation Attributes used for Component or Services objects

    /// <summary>
    /// Base class used to validate filed attribute values.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class FieldValidationAttribute : Attribute
    {
        /// <summary>
        /// Checks that the Value conform to the attribute type.
        /// An exception is raised if this condition is false.
        /// </summary>
        public abstract void Validate(Object value, string argumentName);
    }

    /// <summary>
    /// <see cref="FieldValidationAttribute"/> using integer between a certain range.
    /// </summary>
    public class InRangeAttribute : FieldValidationAttribute
    {
        private int min;
        private int max;

        public InRangeAttribute(int min, int max)
        {
            this.min = min;
            this.max = max;
        }

        /// <summary>
        /// Null passes without a check. A value that is not a boxed int, such as a long or a
        /// string, throws InvalidCastException before the range test. Both bounds are inclusive:
        /// with min 1 and max 10, both 1 and 10 pass.
        /// </summary>
        public override void Validate(object value, string argumentName)
        {
            if (value != null)
            {
                int v = (int)value;

                if (v < min || v > max)
                {
                    throw new Exception(string.Format("The field {0} value should be between {1} and {2}.", argumentName, min.ToString(), max.ToString()));
                }
            }
        }
    }

    public class StringLengthValidationAttribute : FieldValidationAttribute
    {
        private int _stringMaxLenght = 0;

        public StringLengthValidationAttribute(int stringMaxLenght)
        {
            _stringMaxLenght = stringMaxLenght;
        }

        /// <summary>
        /// Measures the ToString() text, so a non-string value is checked by its printed length. A
        /// limit of 5 accepts "abcde" and rejects "abcdef". Null always passes.
        /// </summary>
        public override void Validate(object value, string argumentName)
        {

            if (value != null)
            {
                string v = value.ToString();

                if (v.Length > _stringMaxLenght)
                {
                    throw new Exception(string.Format("The field {0} length should be less than or equal to {1}.", argumentName, _stringMaxLenght.ToString()));
                }
            }
        }
    }

    #endregion Field Validation Attributes

    /// <summary>
    /// This attributes is used to indicate that a property represent a data container.
    /// It's used for all kind of data container : ST-Engine queried, ST-Engine Command, Database, PlugIns.
    /// It's inherited for more specifique purpose : <see cref="SmartLinkDataTableAttribute"/>, <see cref="TenancyDataTableAttribute"/>, etc..
    /// The type of the property need to be a list of object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataTableAttribute : Attribute
    {
        /// <summary>
        /// Element type of the container, which drives creation and serialization of its items. It
        /// is null only when null is passed in.
        /// </summary>
        public virtual Type type
        {
            get
            {
                return _type;
            }
        }
        private Type _type = null;

        /// <summary>
        /// <see cref="DataTableAttribute"/> Constructor.
        /// </summary>
        /// <param name="type">This hold the the datatype assoiciated with this container. It's used to create/serialize/deserialize object of the container.</param>
        public DataTableAttribute(Type type)
        {
            _type = type;
        }
    }

    /// <summary>
    /// This attributes is used to indicate that a property represent a sigle data field. It's used for all kind of data container : ST-Engine queried, ST-Engine Command, Database, PlugIns.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataFieldAttribute : Attribute
    {
        public DataFieldAttribute()
        {
        }
    }

    #region SmartLink specific attributes
    /// <summary>
    /// This attributes is used to indicate what DataTable is associated with this property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SmartLinkDataTableAttribute : DataTableAttribute
    {
        public virtual string SmartLinkDataTableName
        {
            get
            {
                return _SmartLinkDataTableName;
            }
        }

        public virtual bool IgnoreForAddUpdate
        {
            get
            {
                return _ignoreForAddUpdate;
            }
        }

        public bool DoNotSerializeIfNullOrEmpty
        {
            get
            {
                return _doNotSerializeIfNullOrEmpty;
            }
        }

        string _SmartLinkDataTableName = string.Empty;

        // Use this boolean to tell a DataTable to be ignore in an add or update operation
        bool _ignoreForAddUpdate = false;

        //use this boolean to tell a datatable to be ignore when serialzing to xml
        private bool _doNotSerializeIfNullOrEmpty = false;

        /// <summary>
        /// Constructor with two parameters.
        /// </summary>
        /// <param name="SmartLinkDataTableName">This hold the data table name in SmartLink</param>
        /// <param name="type">This hold the the datatype assoiciated with this container. It's used to create/serialize/deserialize object of the container.</param>
        public SmartLinkDataTableAttribute(string SmartLinkDataTableName, Type type)
            : base(type)
        {
            _SmartLinkDataTableName = SmartLinkDataTableName;
            _ignoreForAddUpdate = false;
            _doNotSerializeIfNullOrEmpty = false;
        }

        /// <summary>
        /// Constructor with a single parameter.
        /// </summary>
        /// <param name="type">This hold the the datatype assoiciated with this container. It's used to create/serialize/deserialize object of the container.</param>
        public SmartLinkDataTableAttribute(Type type)
            : base(type)
        {
            // The property is read back into its own field, so it stays string.Empty in this and
            // the later constructors. Only the two-parameter constructor sets a table name.
            _SmartLinkDataTableName = SmartLinkDataTableName;
            _ignoreForAddUpdate = false;
            _doNotSerializeIfNullOrEmpty = false;
        }

        /// <summary>
        /// Constructor with two parameters.
        /// </summary>
        /// <param name="type">This hold the the datatype assoiciated with this container. It's used to create/serialize/deserialize object of the container.</param>
        /// <param name="ignoreForAddUpdate">This indicate if the DataTable should be used when sendind added or updated values to ST-Engine.</param>
        public SmartLinkDataTableAttribute(Type type, bool ignoreForAddUpdate)
            : base(type)
        {
            _SmartLinkDataTableName = SmartLinkDataTableName;
            _ignoreForAddUpdate = ignoreForAddUpdate;
            _doNotSerializeIfNullOrEmpty = false;

        }

        /// <summary>
        /// Constructor with three parameters.
        /// </summary>
        /// <param name="type">This hold the the datatype assoiciated with this container. It's used to create/serialize/deserialize object of the container.</param>
        /// <param name="ignoreForAddUpdate">This indicate if the DataTable should be used when sendind added or updated values to ST-Engine.</param>
        /// <param name="doNotSerializeIfNullOrEmpty">This indicate if the DataTable should be used when serializing the object (to xml, json).</param>
        public SmartLinkDataTableAttribute(Type type, bool ignoreForAddUpdate, bool doNotSerializeIfNullOrEmpty)
            : base(type)
        {
            _SmartLinkDataTableName = SmartLinkDataTableName;
            _ignoreForAddUpdate = ignoreForAddUpdate;
            _doNotSerializeIfNullOrEmpty = doNotSerializeIfNullOrEmpty;
        }

    }

    /// <summary>
    /// This attributes is used to indicate that a property is an extended fields list array.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SmartLinkExtendedFieldsAttribute : Attribute
    {
        public SmartLinkExtendedFieldsAttribute()
        {
        }
    }

    /// <summary>
    /// This attributes is used to indicate what DataField is associated with this property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SmartLinkDataFieldAttribute : DataFieldAttribute
    {
        public virtual SmartLinkDataOperation OperationAllowed
        {
            get
            {
                return _OperationAllowed;
            }
        }
        public virtual string SmartLinkDataField
        {
            get
            {
                return _SmartLinkDataField;
            }
        }
        string _SmartLinkDataField = string.Empty;
        /// <summary>
        /// Nothing in this class reads this field.
        /// </summary>
        string _ = string.Empty;
        /// <summary>
        /// Defaults to all three operations. It stays that way unless a constructor given an
        /// operation overrides it.
        /// </summary>
        SmartLinkDataOperation _OperationAllowed = SmartLinkDataOperation.Update | SmartLinkDataOperation.Add | SmartLinkDataOperation.Get;


        /// <summary>
        /// Constructor with two parameters.
        /// </summary>
        /// <param name="SmartLinkDataFieldName">This hold the datafield name.</param>
        /// <param name="operationAllowed">This hold the permitted operation on <see cref="SmartLinkDataField"/>.</param>
        public SmartLinkDataFieldAttribute(string SmartLinkDataFieldName, SmartLinkDataOperation operationAllowed)
        {
            _OperationAllowed = operationAllowed;
            _SmartLinkDataField = SmartLinkDataFieldName;
        }

        /// <summary>
        /// Constructor with a single parameter.
        /// </summary>
        /// <param name="operationAllowed">This hold the permitted operation on <see cref="SmartLinkDataField"/>.</param>
        public SmartLinkDataFieldAttribute(SmartLinkDataOperation operationAllowed)
        {
            // Leaves the field name empty, so the data field name has to come from somewhere other
            // than this attribute.
            _OperationAllowed = operationAllowed ;
        }

        /// <summary>
        /// Constructor with a single parameter.
        /// </summary>
        /// <param name="SmartLinkDataFieldName">This hold the datafield name.</param>
        public SmartLinkDataFieldAttribute(string SmartLinkDataFieldName)
        {
            _SmartLinkDataField = SmartLinkDataFieldName;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SmartLinkDataFieldAttribute()
        {
            // Assigns the field to itself through the property, so the name stays string.Empty.
            _SmartLinkDataField = SmartLinkDataField;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SmartLinkComponentTypeAttribute : Attribute
    {
        private ComponentTypes _SmartLinkComponentType;
        public virtual ComponentTypes SmartLinkComponentType
        {
            get
            {
                return _SmartLinkComponentType;
            }
        }

        public SmartLinkComponentTypeAttribute(ComponentTypes SmartLinkComponentType)
        {
            _SmartLinkComponentType = SmartLinkComponentType;
        }
    }

    #endregion
}
