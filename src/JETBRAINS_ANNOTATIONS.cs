using System;
using System.Diagnostics;

namespace Jalbeno.Update.Config
{
    // ReSharper disable InconsistentNaming
    // JetBrains code annotations: https://blog.jetbrains.com/dotnet/2014/09/22/using-code-annotations-to-improve-resharper-analysis/

#pragma warning disable 1591
#pragma warning disable 659

    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Delegate)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class StringFormatMethodAttribute : Attribute
    {
        /// <summary>
        /// Names the parameter that holds the format string, so the analyzer can check the
        /// arguments against the placeholders.
        /// </summary>
        public StringFormatMethodAttribute(string formatParameterName) { FormatParameterName = formatParameterName; }
        public string FormatParameterName { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class ValueProviderAttribute : Attribute
    {
        /// <summary>
        /// Names the type whose constants supply the allowed values for the annotated member.
        /// </summary>
        public ValueProviderAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    /// <summary>
    /// Marks a parameter that expects the name of one of the calling method's parameters.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class InvokerParameterNameAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class LocalizationRequiredAttribute : Attribute
    {
        /// <summary>
        /// The parameterless form sets Required to true.
        /// </summary>
        public LocalizationRequiredAttribute() : this(true) { }
        public LocalizationRequiredAttribute(bool required) { Required = required; }
        public bool Required { get; private set; }
    }

    /// <summary>
    /// Marks types for which the analyzer flags uses of == and !=.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class CannotApplyEqualityOperatorAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class BaseTypeRequiredAttribute : Attribute
    {
        /// <summary>
        /// Classes that carry the annotated attribute must derive from BaseType.
        /// </summary>
        public BaseTypeRequiredAttribute(Type baseType) { BaseType = baseType; }
        public Type BaseType { get; private set; }
    }

    /// <summary>
    /// Has no AttributeUsage, so the defaults apply: it can go on any target and only once per
    /// target.
    /// </summary>
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class PublicAPIAttribute : Attribute
    {
        public PublicAPIAttribute() { }

        public PublicAPIAttribute(string comment) { Comment = comment; }
        public string Comment { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    internal sealed class InstantHandleAttribute : Attribute { }

    /// <summary>
    /// Marks a method without side effects, so the analyzer can flag calls that ignore its result.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class PureAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Parameter)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class PathReferenceAttribute : Attribute
    {
        public PathReferenceAttribute() { }
        /// <summary>
        /// The annotated parameter holds a path, which the analyzer resolves against BasePath when
        /// one is given.
        /// </summary>
        public PathReferenceAttribute(string basePath) { BasePath = basePath; }
        public string BasePath { get; private set; }
    }

    /// <summary>
    /// Marks a method to be used as a source template.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class SourceTemplateAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class MacroAttribute : Attribute
    {
        /// <summary>
        /// Describes a template parameter: an expression that computes its value, whether it can be
        /// edited, and the name it applies to.
        /// </summary>
        public string Expression { get; set; }
        public int Editable { get; set; }
        public string Target { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class AspMvcAreaMasterLocationFormatAttribute : Attribute
    {
        /// <summary>
        /// The Format strings on this and the three attributes below describe where MVC views,
        /// partial views and master pages are looked up.
        /// </summary>
        public AspMvcAreaMasterLocationFormatAttribute(string format) { Format = format; }
        public string Format { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class AspMvcAreaPartialViewLocationFormatAttribute : Attribute
    {
        public AspMvcAreaPartialViewLocationFormatAttribute(string format) { Format = format; }
        public string Format { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class AspMvcAreaViewLocationFormatAttribute : Attribute
    {
        public AspMvcAreaViewLocationFormatAttribute(string format) { Format = format; }
        public string Format { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    [Conditional("JETBRAINS_ANNOTATIONS")]
    sealed class AspMvcMasterLocationFormatAttribute : Attribute
    {
        public AspMvcMasterLocationFormatAttribute(string format) { Format = format; }
        public string Format { get; private set; }
    }
}
