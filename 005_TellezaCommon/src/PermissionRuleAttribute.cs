using System;

// ReSharper disable once CheckNamespace
namespace Telleza.Common
{
    /// <summary>
    /// Specifies a permission rule on a feature
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class PermissionRuleAttribute : Attribute
    {
        private PermissionRule _permission;

        public PermissionRuleAttribute(PermissionRule permission)
        {
            _permission = permission;
        }

        public PermissionRule Permission { get { return _permission; } }
    }
}
