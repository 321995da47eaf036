using System;
using System.ComponentModel;

namespace tavl.DataExplorer
{
    /// <summary>
    /// Validates an input control imput for any value
    /// </summary>
    public class RequiredFieldValidator : BaseValidator
    {
        private IContainer components;

        /// <summary>
        /// Initializes a new instance of <see cref="RequiredFieldValidator"/> class
        /// </summary>
        public RequiredFieldValidator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of <see cref="RequiredFieldValidator"/> class
        /// </summary>
        /// <param name="container">parent container</param>
        public RequiredFieldValidator(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Applies the validation logic to the control to validate
        /// </summary>
        /// <returns>
        ///     <c>true</c> if the value in the control is valid.; otherwise, <c>false</c>.
        /// </returns>
        protected override bool EvaluateIsValid()
        {
            // Text made only of whitespace counts as empty.
            return !string.IsNullOrEmpty(ControlToValidate.Text.Trim());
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
