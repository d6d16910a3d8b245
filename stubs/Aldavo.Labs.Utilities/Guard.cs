// Stands in for the maker's Aldavo.Labs.Utilities (Guard), handing the checks on to Ardalis.GuardClauses.
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Ardalis.GuardClauses;

namespace Aldavo.Labs.Utilities.Guard;

public sealed class Guard
{
    public static Guard Against { get; } = new();

    /// <summary>
    /// Throws ArgumentNullException for null and ArgumentException for "", naming the checked expression.
    /// </summary>
    public String NullOrEmpty([NotNull] String? input, [CallerArgumentExpression(nameof(input))] String? parameterName = null) =>
        Ardalis.GuardClauses.Guard.Against.NullOrEmpty(input, parameterName);
}
