using System;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace tavl.DataExplorer
{
    /// <summary>
    /// Validates input using a regular expression
    /// </summary>
    public class RegularExpressionValidator : BaseValidator
    {
        /// <summary>
        /// Gets or sets regular expression pattern
        /// </summary>
        private string _validationExpression;

        private IContainer components;

        /// <summary>
        /// Initializes a new instance of <see cref="RegularExpressionValidator"/> class
        /// </summary>
        public RegularExpressionValidator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of <see cref="RegularExpressionValidator"/> class
        /// </summary>
        /// <param name="container">parent container</param>
        public RegularExpressionValidator(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets validation expression
        /// </summary>
        [Category("Behaviour"), Description("Gets or sets regular expression pattern.")]
        public string ValidationExpression
        {
            get 
            { 
                return _validationExpression; 
            }
            set 
            { 
                _validationExpression = value; 
            }
        }

        /// <summary>
        /// Applies the validation logic to the control to validate
        /// </summary>
        /// <returns>
        ///     <c>true</c> if the value in the control is valid.; otherwise, <c>false</c>.
        /// </returns>
        protected override bool EvaluateIsValid()
        {
            // Leading and trailing whitespace is ignored. ControlToValidate must be set, or this
            // throws.
            string value = ControlToValidate.Text.Trim();

            // An empty value passes. Pair this validator with RequiredFieldValidator when a value
            // must be present.
            if (string.IsNullOrEmpty(value))
            {
                // no value, no error
                return true;
            }

            // A null ValidationExpression makes Regex.Match throw.
            Match m = Regex.Match(value, ValidationExpression);
            // The match must cover the whole trimmed value. Example: pattern \d+ accepts "123" but
            // rejects "12a", because that match has length 2, not 3.
            return (m.Success && m.Index == 0 && m.Length == value.Length);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
