/*
 * Defines two attributes that tag members with feature identifiers: one carries a plain integer
 * feature on methods, the other an ExtraFeature value on methods or fields.
 */
namespace Telleza.Common
{
    /// <summary>
    /// AllowMultiple lets one method carry several feature tags, each read back through its Feature
    /// property.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = true)]
    public sealed class AssociatedFeatureAttribute : System.Attribute
    {
        private readonly int _feature;

        public AssociatedFeatureAttribute(int feature)
        {
            _feature = feature;
        }

        public int Feature
        {
            get
            {
                return _feature;
            }
        }
    }

    /// <summary>
    /// Fields as well as methods may carry this tag, and it can also repeat.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Field, AllowMultiple = true)]
    public sealed class AssociatedExtraFeatureAttribute : System.Attribute
    {
        private readonly ExtraFeature _extraFeature;

        public AssociatedExtraFeatureAttribute(ExtraFeature extraFeature)
        {
            _extraFeature = extraFeature;
        }

        public ExtraFeature ExtraFeature
        {
            get 
            {
                return _extraFeature; 
            }
        }
    }
}
