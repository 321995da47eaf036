/*
 * Marker attribute for properties; it carries no data of its own.
 */
using System;

namespace tavl
{
    [AttributeUsage(AttributeTargets.Property)]
    public class MapConfigPropertyAttribute: Attribute
    {
    }
}
