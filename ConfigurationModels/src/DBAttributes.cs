/*
 * Attribute types that store no data and serve as markers on model properties.
 */
using System;

namespace ConfigurationModels
{
    class  RequiredAttribute:Attribute
    {
    }
    class  StringLengthAttribute:Attribute
    {
        public StringLengthAttribute(int maxLength)
        {
        }
    }
}
