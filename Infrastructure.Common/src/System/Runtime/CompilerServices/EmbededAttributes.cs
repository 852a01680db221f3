/*
 * Declares two empty, sealed, internal attribute classes, one in System.Runtime.CompilerServices
 * and one in Microsoft.CodeAnalysis.
 */
using System;

namespace System.Runtime.CompilerServices
{
    internal sealed class IsReadOnlyAttribute : Attribute
    {
    }
}

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : Attribute
    {
    }
}
