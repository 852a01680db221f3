/*
 * Supplies attribute types that the C# compiler looks up by full name to record nullability and
 * ref-safety metadata. Each type only stores its constructor arguments in public readonly fields.
 */
using System;

#nullable enable

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : Attribute
    {
        public EmbeddedAttribute() { }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// AllowMultiple and Inherited are false, so a target carries at most one instance and derived
    /// types do not inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        // Used by the compiler to indicate the nullability of type references.
        public readonly byte[] NullableFlags;

        /// <summary>
        /// The single-byte form wraps the value in a one-element array, so both constructors fill
        /// the same field shape.
        /// </summary>
        public NullableAttribute(byte value) => NullableFlags = new byte[] { value };
        public NullableAttribute(byte[] value) => NullableFlags = value;
    }

    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        public readonly int Version;

        /// <summary>
        /// Version keeps the number passed to the constructor unchanged.
        /// </summary>
        public RefSafetyRulesAttribute(int version) => Version = version;
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate | AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        // Used by the compiler to indicate the nullability at the definition site.
        public readonly byte Flag;

        /// <summary>
        /// Flag holds one nullability value that serves as the default for the annotated scope.
        /// </summary>
        public NullableContextAttribute(byte value) => Flag = value;
    }
}
