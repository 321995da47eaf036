using System.ComponentModel;
using System.Windows.Forms;
using Jalterex.Windows.Forms;

namespace tavl.DataExplorer
{
    /// <summary>
    /// Provides the validation core for Windows Forms validation components.
    /// </summary>
    public abstract class BaseValidator : Component
    {
        private Control _controlToValidate;
        private string _errorMessage;
        private IContainer components;
        private ErrorProviderFix _errorProvider;
        private bool _isValid;

        /// <summary>
        /// When overridden in a derived class, performs the validation evaluation and
        /// returns a value indicating whether the control value passed validation.
        /// </summary>
        protected abstract bool EvaluateIsValid();

        public BaseValidator()
        {
            InitializeComponent();
        }

     

        /// <summary>
        /// Gets or sets the control to validate.
        /// </summary>
        [Category("Behaviour"), Description("Gets or sets the control to validate.")]
        public virtual Control ControlToValidate
        {
            get { return _controlToValidate; }
            set
            {
                // Clear first so no icon is left on the previous control after switching.
                _errorProvider.Clear();
                // The old control is unhooked so it no longer triggers this validator. Outside
                // design mode only, because the handler is never attached while designing.
                if (_controlToValidate != null  && !DesignMode)
                    _controlToValidate.Validating -= ControlToValidate_Validating;
                _controlToValidate = value;
                if (_controlToValidate != null && !DesignMode)
                    _controlToValidate.Validating += ControlToValidate_Validating;
            }
        }

        /// <summary>
        /// Gets or sets the text for the error message.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the text for the error message."), Localizable(true)]
        public virtual string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        /// <summary>
        ///  Gets a value indicating whether the referenced control passes
        ///  validation.
        /// </summary>
        public virtual bool IsValid
        {
            get
            {
                // Each read re-runs EvaluateIsValid and updates the error icon as a side effect.
                Validate();
                return _isValid;
            }
        }
       

        /// <summary>
        /// Clears all validation error messages shown by this validator.
        /// </summary>
        public virtual void Clear()
        {
            _errorProvider.Clear();
        }

        /// <summary>
        /// Re-evaluates the value of the input control and updates the 
        /// status of the validation control.
        /// </summary>
        public virtual void Validate()
        {
            // Validate assumes ControlToValidate has already been assigned.
            _isValid = EvaluateIsValid();
            if (!_isValid)
            {
                _errorProvider.SetIconAlignment(ControlToValidate, ErrorIconAlignment.MiddleLeft);
                _errorProvider.SetError(ControlToValidate, ErrorMessage);
            }
            else _errorProvider.SetError(ControlToValidate, string.Empty);
        }

        /// <summary>
        /// e.Cancel is never set, so focus can still leave an invalid control. The icon is the only
        /// signal of failure.
        /// </summary>
        private void ControlToValidate_Validating(object sender, CancelEventArgs e)
        {
            Validate();
        }

        private void InitializeComponent()
        {
            components = new Container();

            _errorProvider = new ErrorProviderFix(components);
            ((ISupportInitialize)(_errorProvider)).BeginInit();
            ((ISupportInitialize)(_errorProvider)).EndInit();
        }
    }
}
