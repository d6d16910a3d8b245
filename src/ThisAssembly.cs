using System.Diagnostics.CodeAnalysis;
using System;

[System.CodeDom.Compiler.GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.6.133.12845")]
[ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    /// <summary>
    /// The version of the assembly in the form of "$(MajorVersion).$(MinorVersion).$(PrereleaseVersion).$(Revision)".
    /// If overridden in the project properties, this value is passed verbatim to the C# compiler.
    /// </summary>
    internal const string AssemblyFileVersion = "4.0.195.34358";
    
    /// <summary>
    /// The commit date of the assembly source code.
    /// </summary>
    internal static readonly DateTime GitCommitDate = new DateTime(638312802100000000L, DateTimeKind.Utc);
    
    /// <summary>
    /// The commit ID of the source code for the build.
    /// </summary>
    internal const string GitCommitId = "86364a80dc9bf84bf41a8269ff8aed6d98f94469";
    
    /// <summary>
    /// The project's version, restricted to major.minor.build in the format employed by AssemblyVersion.
    /// This would differ from <see cref="AssemblyFileVersion"/> within a build in PR builds, for example. 
    /// </summary>
    internal const string AssemblyVersion = "4.0.0.0";
    
    /// <summary>
    /// The full name of this project as specified by the project's Nerdbank.GitVersioning.json file.
    /// </summary>
    internal const string AssemblyName = "Aldavo.GeoData.Abstractions";
    
    /// <summary>
    /// The title metadata of the assembly.
    /// </summary>
    internal const string AssemblyTitle = "Aldavo.GeoData.Abstractions";
    
    /// <summary>
    /// The metadata for the build.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";
    
    /// <summary>
    /// A value indicating whether the current assembly represents a public release of the assembly.
    /// </summary>
    internal const bool IsPublicRelease = true;
    
    /// <summary>
    /// A value indicating whether the current assembly represents a a pre-release version of the assembly.
    /// </summary>
    internal const bool IsPrerelease = false;
    
    /// <summary>
    /// The version of the assembly in the form of "$(MajorVersion).$(MinorVersion).$(PrereleaseVersion).$(Revision)[-$(PrereleaseVersionTag)][+$(GitCommitId)][.$(BuildNumberComponent)]".
    /// </summary>
    internal const string AssemblyInformationalVersion = "4.0.195+86364a80dc";
    
    /// <summary>
    /// The default namespace for new items added to this project. May be null for projects that do not set a default namespace.
    /// </summary>
    internal const string RootNamespace = "Aldavo.GeoData.Abstractions";
}
