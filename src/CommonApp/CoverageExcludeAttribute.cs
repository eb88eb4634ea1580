using System;

namespace IxleRa.EVRANO.CommonApp.Platform.BO
{
    /// <summary>
    /// Marks a class that coverage reports leave out, with the reason why.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CoverageExcludeAttribute : Attribute
    {
        public CoverageExcludeAttribute(string reason)
        {
            Reason = reason;
        }

        public string Reason { get; }
    }
}
