// Stand-in for DevExpress.ExpressApp.Model.ModelDefaultAttribute (XAF); no registry here serves
// DevExpress.ExpressApp. It keeps the model property's name and default value readable.
using System;

namespace DevExpress.ExpressApp.Model
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, AllowMultiple = true)]
    public sealed class ModelDefaultAttribute : Attribute
    {
        public ModelDefaultAttribute(string propertyName, string propertyValue)
        {
            PropertyName = propertyName;
            PropertyValue = propertyValue;
        }

        public string PropertyName { get; }

        public string PropertyValue { get; }
    }
}
