/*
 * Turns a tree of query builders into GraphQL text. Each builder keeps its selected fields in a
 * dictionary keyed by alias or name, and each entry holds optional arguments, directives and a
 * child builder. Build walks that tree recursively, writing one braced selection per level. When
 * an operation type was given, Build first writes a header that declares the variables. Argument
 * values, directive arguments, variable defaults and input objects all pass through
 * BuildArgumentValue, which writes a named parameter as a variable reference and anything else as
 * a literal. The generic subclass returns the concrete builder so calls chain. The parameter
 * classes carry values both into the query text and into JSON.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Base of every WFM and lone-worker query builder: keeps the selected fields with their
    /// aliases, arguments and directives, and renders them to GraphQL text. A builder made with an
    /// operation type ("query", "mutation", "subscription") renders a whole operation, including
    /// the variable definitions of the parameters given through WithParameterInternal.
    /// </summary>
    public abstract class GraphQlQueryBuilder : IGraphQlQueryBuilder, LW.IGraphQlQueryBuilder
    {
        /// <summary>
        /// Keyed by alias when one is given, else by field name: adding again under the same key
        /// replaces that entry, while a different alias adds another copy of the field.
        /// </summary>
        private readonly Dictionary<string, FieldSelection> _fields = new Dictionary<string, FieldSelection>();
        /// <summary>
        /// Variables declared in the operation header; AddParameter keeps their names unique.
        /// </summary>
        private readonly List<QueryBuilderParameter> _parameters = new List<QueryBuilderParameter>();
        private readonly string _operationType;
        private readonly string _operationName;

        protected abstract string TypeName { get; }

        public abstract IReadOnlyList<FieldMetadata> AllFields { get; }

        /// <summary>
        /// Leaving both null gives a bare selection set, as nested builders need; operationName is
        /// written only when operationType is set.
        /// </summary>
        protected GraphQlQueryBuilder(string operationType = null, string operationName = null)
        {
            _operationType = operationType;
            _operationName = operationName;
        }

        /// <summary>
        /// Removes the selected fields only; declared parameters remain and still appear in the
        /// header.
        /// </summary>
        public virtual void Clear()
        {
            _fields.Clear();
        }

        /// <summary>
        /// Adds to the current selection rather than replacing it: entries keyed by a plain name
        /// are overwritten, while aliased entries stay. The path set starts with this builder's own
        /// type, so a child of the same type is skipped.
        /// </summary>
        public virtual void IncludeAllFields()
        {
            IncludeFields(AllFields, new HashSet<Type> { GetType() });
        }

        /// <summary>
        /// Example: with operationType "query", operationName "GetEvents" and one parameter $id of
        /// type ID with no default, compact output is query GetEvents ($id: ID) {...}; with no
        /// operation type it is only the braced selection.
        /// </summary>
        public string Build(Formatting formatting = Formatting.None, byte indentationSize = 2)
        {
            var builder = new StringBuilder();
            var indented = formatting == Formatting.Indented;
            if (_operationType != null)
            {
                builder.Append(_operationType);
                if (!string.IsNullOrEmpty(_operationName))
                    builder.Append(' ').Append(_operationName);
                if (_parameters.Count > 0)
                {
                    builder.Append(" (");
                    // A default value is written as a literal through BuildArgumentValue, so an
                    // int default of 5 gives $n: Int = 5.
                    builder.Append(string.Join(", ", _parameters.Select(p =>
                        "$" + p.Name + ": " + p.GraphQlTypeName + (p.HasDefaultValue ? " = " + BuildArgumentValue(p.Value) : ""))));
                    builder.Append(')');
                }
                // Separates the header from the opening brace of the selection.
                builder.Append(' ');
            }
            AppendSelectionSet(builder, indented, indentationSize, 0);
            return builder.ToString();
        }

        /// <summary>
        /// Lets callers in the lone-worker namespace pass their own Formatting.
        /// </summary>
        public string Build(LW.Formatting formatting, byte indentationSize = 2)
        {
            // The cast goes by numeric value, so the members of the two enums must carry matching
            // numbers for Indented to carry over.
            return Build((Formatting)formatting, indentationSize);
        }

        protected void IncludeObjectField(string fieldName, string alias, GraphQlQueryBuilder queryBuilder, GraphQlDirective[] directives, IEnumerable<QueryBuilderArgumentInfo> arguments)
        {
            // Every With method lands here; the last call for a key wins, so repeating a With
            // method with new directives or arguments overrides the earlier ones.
            _fields[alias ?? fieldName] = new FieldSelection(fieldName, alias, queryBuilder, directives, arguments);
        }

        protected void ExcludeField(string fieldName)
        {
            // Matches on the schema name, not the key, so every aliased copy is removed; the keys
            // are copied into a list first because the dictionary cannot change while it is being
            // enumerated.
            foreach (var key in _fields.Where(f => f.Value.Name == fieldName).Select(f => f.Key).ToList())
                _fields.Remove(key);
        }

        protected void AddParameter(QueryBuilderParameter parameter)
        {
            // Removing by name first means a later parameter with the same name replaces the
            // earlier one and moves to the end of the header.
            _parameters.RemoveAll(p => p.Name == parameter.Name);
            _parameters.Add(parameter);
        }

        private void IncludeFields(IEnumerable<FieldMetadata> fields, HashSet<Type> parentTypes)
        {
            foreach (var field in fields)
            {
                // A field with no builder type is added as a plain field whatever its IsComplex
                // flag says.
                if (field.QueryBuilderType == null)
                {
                    IncludeObjectField(field.Name, null, null, null, null);
                    continue;
                }

                // A type already on the path is left out, or a self-referring schema never ends.
                if (parentTypes == null || parentTypes.Contains(field.QueryBuilderType))
                    continue;

                // The builder type needs a public parameterless constructor, or CreateInstance
                // throws.
                var queryBuilder = (GraphQlQueryBuilder)Activator.CreateInstance(field.QueryBuilderType);
                // The type is added before the recursion and removed after it, so the set holds
                // only the current path. A type may still appear in sibling branches, just not
                // beneath itself: A to B to A stops at the second A, but A with two fields of type
                // B fills both.
                parentTypes.Add(field.QueryBuilderType);
                queryBuilder.IncludeFields(queryBuilder.AllFields, parentTypes);
                parentTypes.Remove(field.QueryBuilderType);
                // A child that ended up with no fields is left out, since an empty pair of braces
                // is not a valid GraphQL selection.
                if (queryBuilder._fields.Count > 0)
                    IncludeObjectField(field.Name, null, queryBuilder, null, null);
            }
        }

        private void AppendSelectionSet(StringBuilder builder, bool indented, byte indentationSize, int level)
        {
            // Compact output puts one space between fields. Indented output puts each field on its
            // own line at (level+1)*indentationSize spaces and the closing brace at
            // level*indentationSize. With a size of 2, a child at level 1 has its fields at 4
            // spaces and its brace at 2.
            builder.Append('{');
            var first = true;
            foreach (var field in _fields.Values)
            {
                if (indented)
                    builder.AppendLine().Append(' ', (level + 1) * indentationSize);
                else if (!first)
                    builder.Append(' ');
                first = false;

                // Written as alias:name in compact form and alias: name when indented.
                if (field.Alias != null)
                    builder.Append(field.Alias).Append(indented ? ": " : ":");
                builder.Append(field.Name);

                if (field.Arguments.Count > 0)
                {
                    builder.Append('(');
                    // Field arguments are joined by a bare comma in compact form, while directive
                    // arguments below always use a comma and a space.
                    builder.Append(string.Join(indented ? ", " : ",", field.Arguments.Select(a =>
                        a.ArgumentName + (indented ? ": " : ":") + BuildArgumentValue(a.ArgumentValue))));
                    builder.Append(')');
                }

                // Output order per field is alias, name, arguments, directives, then any child
                // selection: a:f(x:1) @d(y: 2) {...}.
                foreach (var directive in field.Directives)
                {
                    builder.Append(" @").Append(directive.Name);
                    if (directive.Arguments.Count > 0)
                        builder.Append('(').Append(string.Join(", ", directive.Arguments.Select(a => a.Key + ": " + BuildArgumentValue(a.Value)))).Append(')');
                }

                if (field.QueryBuilder != null)
                {
                    builder.Append(' ');
                    field.QueryBuilder.AppendSelectionSet(builder, indented, indentationSize, level + 1);
                }
            }

            if (indented)
                builder.AppendLine().Append(' ', level * indentationSize);
            builder.Append('}');
        }

        /// <summary>
        /// Writes a value as a GraphQL literal; a parameter with a name stands for its variable.
        /// </summary>
        internal static string BuildArgumentValue(object value)
        {
            // A named parameter is written as its variable reference; an unnamed one is unwrapped
            // and its value is rendered.
            if (value is QueryBuilderParameter parameter)
                return parameter.Name != null ? "$" + parameter.Name : BuildArgumentValue(parameter.Value);

            // Case order matters: string comes before IEnumerable, so text is not written as a
            // list of characters. Enum, DateTime, DateTimeOffset and Guid come before
            // IFormattable, so each keeps its own format.
            switch (value)
            {
                case null:
                    return "null";
                case string text:
                    // JsonConvert.ToString adds the double quotes and escapes the content, which
                    // matches GraphQL string syntax: a"b becomes "a\"b".
                    return JsonConvert.ToString(text);
                case bool flag:
                    return flag ? "true" : "false";
                case Enum enumValue:
                    // Uses the EnumMember value when the member has one, else the member name,
                    // unquoted as GraphQL enum values are; a combined flags value matches no
                    // single field, so its ToString text is used.
                    var member = enumValue.GetType().GetField(enumValue.ToString());
                    return member?.GetCustomAttribute<EnumMemberAttribute>()?.Value ?? enumValue.ToString();
                case DateTime dateTime:
                    // The round-trip "O" format in the invariant culture, sent as a quoted string.
                    return JsonConvert.ToString(dateTime.ToString("O", CultureInfo.InvariantCulture));
                case DateTimeOffset dateTimeOffset:
                    return JsonConvert.ToString(dateTimeOffset.ToString("O", CultureInfo.InvariantCulture));
                case Guid guid:
                    return JsonConvert.ToString(guid.ToString());
                case IFormattable number:
                    // The invariant culture keeps 1.5 as 1.5 even where the current culture writes
                    // 1,5.
                    return number.ToString(null, CultureInfo.InvariantCulture);
                case IGraphQlInputObject input:
                    // Input objects render as {Name: value, ...} from only the properties they
                    // report as set.
                    return BuildInputObject(input.GetPropertyValues());
                case LW.IGraphQlInputObject input:
                    return BuildInputObject(input.GetPropertyValues());
                case IEnumerable items:
                    // Each item goes through the same rules, so a list holding 1, "a" and null
                    // comes out as [1, "a", null].
                    return "[" + string.Join(", ", items.Cast<object>().Select(BuildArgumentValue)) + "]";
                default:
                    // Any other value is quoted as its ToString text.
                    return JsonConvert.ToString(value.ToString());
            }
        }

        private static string BuildInputObject(IEnumerable<InputPropertyInfo> properties)
        {
            return "{" + string.Join(", ", properties.Select(p => p.Name + ": " + BuildArgumentValue(p.Value))) + "}";
        }

        /// <summary>
        /// One selected field: Name is the schema field and Alias is the optional output name.
        /// </summary>
        private class FieldSelection
        {
            public FieldSelection(string name, string alias, GraphQlQueryBuilder queryBuilder, GraphQlDirective[] directives, IEnumerable<QueryBuilderArgumentInfo> arguments)
            {
                Name = name;
                Alias = alias;
                QueryBuilder = queryBuilder;
                // Drops null directives, because the With methods always pass both the include and
                // skip slots even when they are unset.
                Directives = directives?.Where(d => d != null).ToList() ?? new List<GraphQlDirective>();
                Arguments = arguments?.ToList() ?? new List<QueryBuilderArgumentInfo>();
            }

            public string Name { get; }
            public string Alias { get; }
            public GraphQlQueryBuilder QueryBuilder { get; }
            public List<GraphQlDirective> Directives { get; }
            public List<QueryBuilderArgumentInfo> Arguments { get; }
        }
    }

    public abstract class GraphQlQueryBuilder<TQueryBuilder> : GraphQlQueryBuilder where TQueryBuilder : GraphQlQueryBuilder<TQueryBuilder>
    {
        protected GraphQlQueryBuilder(string operationType = null, string operationName = null) : base(operationType, operationName)
        {
        }

        /// <summary>
        /// Returns this same builder typed as the concrete subclass, so calls chain without casts.
        /// </summary>
        public TQueryBuilder WithAllFields()
        {
            IncludeAllFields();
            return (TQueryBuilder)this;
        }

        public TQueryBuilder WithTypeName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // __typename is the GraphQL meta-field that names an object's runtime type; it is not
            // part of AllFields.
            return WithScalarField("__typename", alias, new GraphQlDirective[] { include, skip });
        }

        public TQueryBuilder ExceptField(string fieldName)
        {
            // Public, so callers can remove any field by its schema name, including one with no
            // Except method.
            ExcludeField(fieldName);
            return (TQueryBuilder)this;
        }

        protected TQueryBuilder WithScalarField(string fieldName, string alias, GraphQlDirective[] directives, IEnumerable<QueryBuilderArgumentInfo> arguments = null)
        {
            IncludeObjectField(fieldName, alias, null, directives, arguments);
            return (TQueryBuilder)this;
        }

        protected TQueryBuilder WithObjectField(string fieldName, string alias, GraphQlQueryBuilder queryBuilder, GraphQlDirective[] directives, IEnumerable<QueryBuilderArgumentInfo> arguments = null)
        {
            IncludeObjectField(fieldName, alias, queryBuilder, directives, arguments);
            return (TQueryBuilder)this;
        }

        /// <summary>
        /// Parameters appear in Build's header only when the builder has an operation type.
        /// </summary>
        protected TQueryBuilder WithParameterInternal<T>(GraphQlQueryParameter<T> parameter)
        {
            AddParameter(parameter);
            return (TQueryBuilder)this;
        }
    }

    public class FieldMetadata
    {
        public string Name { get; set; }

        public bool IsComplex { get; set; }

        /// <summary>
        /// When set, WithAllFields creates a builder of this type for the field and fills it; when
        /// null, the field is added as a plain one.
        /// </summary>
        public Type QueryBuilderType { get; set; }
    }

    public class QueryBuilderArgumentInfo
    {
        public string ArgumentName { get; set; }

        public QueryBuilderParameter ArgumentValue { get; set; }
    }

    /// <summary>
    /// One property of an input object; a null Name means the property was never set.
    /// </summary>
    public struct InputPropertyInfo
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public abstract class GraphQlDirective
    {
        private readonly Dictionary<string, QueryBuilderParameter> _arguments = new Dictionary<string, QueryBuilderParameter>();

        protected GraphQlDirective(string name)
        {
            Name = name;
        }

        public string Name { get; }

        internal IReadOnlyDictionary<string, QueryBuilderParameter> Arguments => _arguments;

        protected void AddArgument(string name, QueryBuilderParameter value)
        {
            // A null value leaves the argument out instead of writing null.
            if (value != null)
                _arguments[name] = value;
        }
    }

    /// <summary>
    /// A value for an argument: either a literal (no Name) or a variable of the operation.
    /// </summary>
    public abstract class QueryBuilderParameter
    {
        protected QueryBuilderParameter(string name, string graphQlTypeName, object value, bool hasDefaultValue)
        {
            Name = name;
            GraphQlTypeName = graphQlTypeName;
            Value = value;
            HasDefaultValue = hasDefaultValue;
        }

        public string Name { get; }

        public string GraphQlTypeName { get; }

        public bool HasDefaultValue { get; }

        public object Value { get; protected set; }

        /// <summary>
        /// Makes a variable with no default; its Value stays null.
        /// </summary>
        public static QueryBuilderParameter Create(string name, string graphQlTypeName)
        {
            return new GraphQlQueryParameter<object>(name, graphQlTypeName);
        }
    }

    public class QueryBuilderParameter<T> : QueryBuilderParameter
    {
        protected QueryBuilderParameter(string name, string graphQlTypeName, T value, bool hasDefaultValue)
            : base(name, graphQlTypeName, value, hasDefaultValue)
        {
        }

        /// <summary>
        /// A literal: it has no name or type, so BuildArgumentValue writes the value itself.
        /// </summary>
        public QueryBuilderParameter(T value) : base(null, null, value, false)
        {
        }

        public new T Value
        {
            // Reads and writes the same stored value as the base property, so the typed and
            // untyped views always agree.
            get => (T)base.Value;
            set => base.Value = value;
        }

        /// <summary>
        /// A null value gives no parameter, so an optional argument given as null is left out.
        /// </summary>
        public static implicit operator QueryBuilderParameter<T>(T value)
        {
            // For a non-nullable value type the null test is always false, so even 0 becomes a
            // parameter; only a null reference or an empty nullable gives null.
            return value == null ? null : new QueryBuilderParameter<T>(value);
        }
    }

    /// <summary>
    /// A variable of the operation: $name of the given GraphQL type, optionally with a default value.
    /// </summary>
    public class GraphQlQueryParameter<T> : QueryBuilderParameter<T>
    {
        /// <summary>
        /// When no type name is given, it comes from T, so int? gives Int.
        /// </summary>
        public GraphQlQueryParameter(string name, string graphQlTypeName = null)
            : base(name, graphQlTypeName ?? GetGraphQlTypeName(typeof(T)), default, false)
        {
        }

        /// <summary>
        /// HasDefaultValue is set even when the default is null, so the header then writes = null.
        /// </summary>
        public GraphQlQueryParameter(string name, string graphQlTypeName, T defaultValue)
            : base(name, graphQlTypeName ?? GetGraphQlTypeName(typeof(T)), defaultValue, true)
        {
        }

        /// <summary>
        /// The GraphQL type follows from T; a parameter that may not be null gets "!".
        /// </summary>
        public GraphQlQueryParameter(string name, T defaultValue, bool isNullable = true)
            : base(name, GetGraphQlTypeName(typeof(T)) + (isNullable ? "" : "!"), defaultValue, true)
        {
        }

        private static string GetGraphQlTypeName(Type type)
        {
            // Unwraps Nullable<T>, so int and int? both map to Int.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string)) return "String";
            if (type == typeof(bool)) return "Boolean";
            if (type == typeof(int) || type == typeof(long) || type == typeof(short)) return "Int";
            if (type == typeof(double) || type == typeof(decimal) || type == typeof(float)) return "Float";
            if (type == typeof(Guid)) return "ID";
            if (type == typeof(DateTime) || type == typeof(DateTimeOffset)) return "DateTime";
            // Checks T itself and its interfaces for IEnumerable<>, so List<string> and string[]
            // map to [String]; string was matched earlier and stays String.
            var itemType = type.GetInterfaces().Concat(new[] { type })
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0];
            // Any other type uses its CLR name, which must then equal the schema type name.
            return itemType != null ? "[" + GetGraphQlTypeName(itemType) + "]" : type.Name;
        }
    }

    /// <summary>
    /// Writes an input property as its plain value and reads a plain value back into a parameter.
    /// </summary>
    public class QueryBuilderParameterConverter<T> : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
                writer.WriteNull();
            else
                serializer.Serialize(writer, ((QueryBuilderParameter<T>)value).Value, typeof(T));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
                return null;
            // The cast goes through the implicit operator, so a deserialized value becomes a
            // literal parameter.
            return (QueryBuilderParameter<T>)serializer.Deserialize<T>(reader);
        }

        public override bool CanConvert(Type objectType)
        {
            // Also accepts subclasses such as GraphQlQueryParameter<T>.
            return typeof(QueryBuilderParameter<T>).IsAssignableFrom(objectType);
        }
    }
}
