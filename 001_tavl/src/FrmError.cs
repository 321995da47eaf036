/*
 * Shows an exception in a Windows Forms dialog with an optional icon, a row of result buttons
 * chosen by a MessageBoxButtons value, and a details box that can be expanded. Each constructor
 * first builds the designer controls, then stores the exception, buttons and icon, and calls
 * ShowButtons, which creates only the buttons for that value. When the form loads, it sets the
 * label and details text, fixes its width from either the button row or the label plus icon, and
 * centers itself. For a SoapException the message comes from SoapExceptionParser instead. The
 * details toggle reuses the button-row width worked out at load time, and the Abort and Ignore
 * handlers call into MainForm's static members.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Telleza.SoapUtilities;

namespace tavl
{
    /// <summary>
    /// Error form
    /// </summary>
    public class FrmError : Form
    {
        #region Фиксированные размеры элементов

        /// <summary>
        /// Раскрытие
        /// </summary>
        const int heighFactor = 150;
        
        /// <summary>
        /// Левый отступ 
        /// </summary>
        const int leftFormBorder = 10;

        /// <summary>
        /// Ширина кнопки
        /// </summary>
        const int buttonWidth = 75;

        /// <summary>
        /// Высота кнопки
        /// </summary>
        const int buttonHeight = 21;

        /// <summary>
        /// Нижний отступ кнопки
        /// </summary>
        const int buttonBottom = 68;

        /// <summary>
        /// Ширина открытой формы
        /// </summary>
        const int formWidthDetails = 700;

        /// <summary>
        /// Фактор ширины
        /// </summary>
        const int widthFactor = 40;
        #endregion

        #region Variables

        #region Fields

        /// <summary>
        /// Исключение
        /// </summary>
        private Exception _exception;

        /// <summary>
        /// Кнопки на форме
        /// </summary>
        private MessageBoxButtons _buttons;

        /// <summary>
        /// Кнопка ok
        /// </summary>
        private Button btnOK;

        /// <summary>
        /// Кнопка abort
        /// </summary>
        private Button btnAbort;

        /// <summary>
        /// Кнопка retry
        /// </summary>
        private Button btnRetry;

        /// <summary>
        /// Кнопка ignore
        /// </summary>
        private Button btnIgnore;

        /// <summary>
        /// Кнопка cancel
        /// </summary>
        private Button btnCancel;

        /// <summary>
        /// Кнопка yes
        /// </summary>
        private Button btnYes;

        /// <summary>
        /// Кнопка no
        /// </summary>
        private Button btnNo;

        /// <summary>
        /// Отображены ли детали
        /// </summary>
        private bool isDetailsShown;

        /// <summary>
        /// Ширина блока кнопок получается после того, как мы получили все выбранные нами кнопки из editcontrols
        /// </summary>
        private int buttonsWidth;

        /// <summary>
        /// SOAP исключение 
        /// </summary>
        private SoapException soapExeption;

        /// <summary>
        /// Иконка
        /// </summary>
        private Icon _icon;

        /// <summary>
        /// Размер иконки
        /// </summary>
        private int iconSize;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows the message. Its Width is added to iconSize to get the content width, which is
        /// weighed against the button row both on load and when details collapse.
        /// </summary>
        private Label lblError;
        #endregion

        #region Properties
        /// <summary>
        /// Exception property
        /// </summary>
        public Exception Exception
        {
            get
            {
                return this._exception;
            }
            // Load reads the exception field only once, so a value set after the Load event
            // changes neither the label nor the details text.
            set
            {
                this._exception = value;
            }
        }

        /// <summary>
        /// Buttons property
        /// </summary>
        public MessageBoxButtons Buttons
        {
            get
            {
                return this._buttons;
            }
            // ShowButtons has already run with the constructor's value, but Load's width branch
            // reads this field and expects the matching button fields to be set, so it should stay
            // equal to the value passed in.
            set
            {
                this._buttons = value;
            }
        }

        /// <summary>
        /// Symbol property
        /// </summary>
        public Icon Symbol
        {
            get
            {
                return _icon;
            }
            // Load reads it once to fill picIcon, so it must be set before the form is shown.
            set
            {
                this._icon = value;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Created by the designer code and not by ShowButtons, so it is present whatever the
        /// button set, and its width is added to every buttonsWidth sum.
        /// </summary>
        private Button btnDetails;
        /// <summary>
        /// Holds debugInfo. It is hidden by each constructor and shown only while the details are
        /// expanded.
        /// </summary>
        private TextBox txtInnerError;
        private PictureBox picIcon;
        /// <summary>
        /// The stack trace followed by a newline for a SOAP fault, or the full ToString of any
        /// other exception.
        /// </summary>
        private string debugInfo = string.Empty;
        /// <summary>
        /// Filled only for SOAP faults. It replaces the raw exception message on the label.
        /// </summary>
        private string userFriendlyMessage = string.Empty;



        #region Ctors
        /// <summary>
        /// Initializes a new instance of the <see cref="FrmError"/> class.
        /// </summary>
        /// <param name="exception">Информация об исключении</param>
        /// <param name="buttons">Кнопки</param>
        /// <param name="icon">Символ</param>
        public FrmError(Exception exception, MessageBoxButtons buttons, Icon icon)
        {
            // Must run first, because it creates txtInnerError and lblError, which the lines below
            // and Load use.
            InitializeComponent();
            // Only the first two constructors set this, but Load calls CenterToScreen anyway
            // whenever an exception is present.
            StartPosition = FormStartPosition.CenterScreen;
            this._exception = exception;
            this._buttons = buttons;
            this._icon = icon;
            // Set only by this constructor. The others leave iconSize at 0, so their width sums
            // leave out the icon.
            this.iconSize = 32;

            this.txtInnerError.Visible = false;
            // Buttons are created here, before Load, so their widths are available when Load sizes
            // the form.
            this.ShowButtons(this._buttons);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmError"/> class.
        /// </summary>
        /// <param name="exception">Информация об исключении</param>
        /// <param name="buttons">Кнопки</param>
        public FrmError(Exception exception, MessageBoxButtons buttons)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            this._exception = exception;
            this._buttons = buttons;
            this.txtInnerError.Visible = false;
            this.ShowButtons(this._buttons);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmError"/> class.
        /// </summary>
        /// <param name="exception">Информация об исключении</param>
        public FrmError(Exception exception)
        {
            // Unlike the constructors above, this one sets neither StartPosition nor iconSize, so
            // the icon term in Load's width formulas is 0.
            InitializeComponent();            
            this._exception = exception;
            this._buttons = MessageBoxButtons.OK;
            this.txtInnerError.Visible = false;
            this.ShowButtons(this._buttons);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmError"/> class.
        /// </summary>
        public FrmError()
        {
            InitializeComponent();
            // With no exception, Load skips all text and width work, so the form keeps the size
            // and label text that come from resources.
            this._exception = null;
            this._buttons = MessageBoxButtons.OK;
            this.txtInnerError.Visible = false;
            this.ShowButtons(this._buttons);
        }
        #endregion

        /// <summary>
        /// Форма загружена
        /// </summary>
        /// <param name="sender">Отправитель</param>
        /// <param name="e">Аргументы</param>
        private void FrmError_Load(object sender, EventArgs e)
        {
            if (_icon != null)
            {
                // PictureBox takes an Image, so the Icon is turned into a bitmap.
                this.picIcon.Image = _icon.ToBitmap();
            }

            // All sizing, centering and message text depend on an exception being present.
            if (this._exception != null)
            {
                // The label width read next is taken after this raw message is set. A SOAP fault
                // later replaces the text, but the width is not worked out again.
                this.lblError.Text = _exception.Message;

                // Content width. For example, a 300-pixel label with the 32-pixel icon gives 332.
                int sum = lblError.Width + iconSize;
                if (this._buttons == MessageBoxButtons.AbortRetryIgnore)
                {
                    // The fourth term uses btnAbort's width for the Ignore slot, which is equal
                    // because all three are buttonWidth. With a 75-pixel details button:
                    // 75+75+75+75+40+32 = 372, which beats a sum of 332, so the form becomes 372
                    // wide.
                    buttonsWidth = (btnDetails.Width + btnAbort.Width + btnRetry.Width) + btnAbort.Width + widthFactor + iconSize;
                    if (buttonsWidth > sum)
                    {
                        this.Width = buttonsWidth;
                    }
                    else
                    {
                        // When the label is wider, 40 pixels of margin are added: a 400-pixel
                        // label with the icon gives 432+40 = 472.
                        this.Width = sum + widthFactor;
                    }
                }
                else if (this._buttons == MessageBoxButtons.OK)
                {
                    // With a 75-pixel details button: 75+75+40+32 = 222. A 250-pixel label gives a
                    // sum of 282, so the width is 282+40 = 322.
                    buttonsWidth = btnDetails.Width + btnOK.Width + widthFactor + iconSize;
                    if (buttonsWidth > sum)
                    {
                        this.Width = buttonsWidth;
                    }
                    else
                    {
                        this.Width = sum + widthFactor;
                    }
                }
                else if (this._buttons == MessageBoxButtons.OKCancel)
                {
                    buttonsWidth = btnDetails.Width + btnOK.Width + btnCancel.Width + widthFactor + iconSize;
                    if (buttonsWidth > sum)
                    {
                        this.Width = buttonsWidth;
                    }
                    else
                    {
                        // This fallback adds iconSize a second time, unlike the other branches and
                        // unlike the collapse path in btnDetails_Click, so collapsing details can
                        // leave this layout narrower than it was on load.
                        this.Width = sum + widthFactor + iconSize;
                    }
                }
                else if (this._buttons == MessageBoxButtons.RetryCancel)
                {
                    buttonsWidth = btnDetails.Width + btnRetry.Width + btnCancel.Width + widthFactor + iconSize;
                    if (buttonsWidth > sum)
                    {
                        this.Width = buttonsWidth;
                    }
                    else
                    {
                        this.Width = sum + widthFactor;
                    }
                }
                else if (this._buttons == MessageBoxButtons.YesNo || this._buttons == MessageBoxButtons.YesNoCancel)
                {
                    // For YesNo, ShowButtons does not create btnCancel on this instance, so it
                    // counts as 0. For YesNoCancel it adds 75.
                    buttonsWidth = btnDetails.Width + btnYes.Width + btnNo.Width + (btnCancel != null ? btnCancel.Width : 0) + widthFactor + iconSize;
                    if (buttonsWidth > sum)
                    {
                        this.Width = buttonsWidth;
                    }
                    else
                    {
                        this.Width = sum + widthFactor;
                    }
                }

                // Centers again because the width has just changed. For a button value with no
                // branch above, the width stays as designed and buttonsWidth stays 0.
                CenterToScreen();

                if (_exception != null)
                {
                    // The as cast gives null for any exception that is not a SoapException, which
                    // sends it to the ToString path.
                    this.soapExeption = _exception as SoapException;
                    if (this.soapExeption != null)
                    {
                        string errorMessage = string.Empty;
                        SoapExceptionParser parser = new SoapExceptionParser(this.soapExeption);
                        // Structured error info is used first. Its code is appended only when it
                        // is non-empty.
                        if (parser.ErrorInfo != null)
                        {
                            errorMessage = parser.ErrorInfo.ErrorMessage;
                            if (parser.ErrorInfo.ErrorCode != null && parser.ErrorInfo.ErrorCode.Length > 0)
                            {
                                // The ErrorCodeParams resource, wrapped in parentheses, is used as
                                // the format string, with the error code as its argument, and
                                // appended right after the message.
                                errorMessage += String.Format(System.Globalization.CultureInfo.CurrentCulture, "(" +
                                    Properties.Resources.ErrorCodeParams + ")", parser.ErrorInfo.ErrorCode);
                            }
                        }
                        else
                        {
                            // Used only when the parser found no structured error info.
                            errorMessage = parser.MessageUserFriendly;
                        }

                        // A null or empty message falls back to the generic ServerError resource.
                        // Otherwise the message is placed into the ServerErrorParams format.
                        if (errorMessage == null || errorMessage.Length == 0)
                        {
                            userFriendlyMessage = Properties.Resources.ServerError;
                        }
                        else
                        {
                            userFriendlyMessage = String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.ServerErrorParams, errorMessage);
                        }
                        this.lblError.Text = userFriendlyMessage;
                        // SOAP details show only the stack trace, because the friendly text is
                        // already on the label.
                        debugInfo = _exception.StackTrace + Environment.NewLine;
                    }
                    else
                    {
                        // ToString includes the exception type, message, any inner exceptions and
                        // the stack trace.
                        debugInfo = _exception.ToString();
                    }

                    this.txtInnerError.Text = debugInfo;
                }
            }
        }

        /// <summary>
        /// Показать кнопки
        /// </summary>
        /// <param name="buttons">Кнопки</param>
        private void ShowButtons(MessageBoxButtons buttons)
        {
            // Each case creates new buttons with localized text, a fixed size of 75x21, y = 68,
            // and x stepping by width plus 10 (10, 95, 180). The bottom-left anchor keeps them at
            // the bottom when btnDetails_Click grows or shrinks the height. The DialogResult set
            // on each button ends a modal ShowDialog with that result, so the Click handlers only
            // add side effects.
            switch (buttons)
            {
                case MessageBoxButtons.AbortRetryIgnore:
                    btnAbort = new Button();
                    btnAbort.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    btnAbort.Name = "btnAbort";
                    btnAbort.Text = Properties.Resources.Abort;
                    btnAbort.Size = new Size(buttonWidth, buttonHeight);
                    btnAbort.DialogResult = DialogResult.Abort;
                    this.Controls.Add(btnAbort);
                    btnAbort.Location = new Point(leftFormBorder, buttonBottom);

                    btnAbort.Click += new EventHandler(btnAbort_Click);

                    btnRetry = new Button();
                    btnRetry.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    btnRetry.Name = "btnRetry";
                    btnRetry.Text = Properties.Resources.Retry;
                    btnRetry.Size = new Size(buttonWidth, buttonHeight);
                    // x = 10 + 75 + 10 = 95.
                    btnRetry.Location = new Point(leftFormBorder + btnAbort.Width + leftFormBorder, buttonBottom);
                    btnRetry.DialogResult = DialogResult.Retry;
                    this.Controls.Add(btnRetry);
                    btnRetry.Click += new EventHandler(btnRetry_Click);

                    btnIgnore = new Button();
                    btnIgnore.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    btnIgnore.Name = "btnIgnore";
                    btnIgnore.Text = Properties.Resources.Ignore;
                    btnIgnore.Size = new Size(buttonWidth, buttonHeight);
                    // x = 10 + 75 + 10 + 75 + 10 = 180.
                    btnIgnore.Location = new Point(leftFormBorder + btnAbort.Width + leftFormBorder +
                   btnRetry.Width + leftFormBorder, buttonBottom);
                    btnIgnore.DialogResult = DialogResult.Ignore;
                    this.Controls.Add(btnIgnore);

                    btnIgnore.Click += new EventHandler(btnIgnore_Click);
                    break;
                case MessageBoxButtons.OK:
                    this.btnOK = new Button();
                    this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.btnOK.Name = "btnOK";
                    this.btnOK.Text = Properties.Resources.Ok;
                    this.btnOK.Size = new Size(buttonWidth, buttonHeight);
                    this.btnOK.Location = new Point(leftFormBorder, buttonBottom);
                    this.btnOK.DialogResult = DialogResult.OK;
                    this.Controls.Add(btnOK);

                    this.btnOK.Click += new EventHandler(btnOK_Click);
                    break;
                case MessageBoxButtons.OKCancel:
                    this.btnOK = new Button();
                    this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.btnOK.Name = "btnOK";
                    this.btnOK.Text = Properties.Resources.Ok;
                    this.btnOK.Size = new Size(buttonWidth, buttonHeight);
                    this.btnOK.Location = new Point(leftFormBorder, buttonBottom);
                    this.btnOK.DialogResult = DialogResult.OK;
                    this.Controls.Add(btnOK);
                    this.btnOK.Click += new EventHandler(btnOK_Click);

                    this.btnCancel = new Button();
                    this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.btnCancel.Name = "btnCancel";
                    this.btnCancel.Text = Properties.Resources.Cancel;
                    btnCancel.Size = new Size(buttonWidth, buttonHeight);
                    // Placed in the second slot, at x = 95.
                    this.btnCancel.Location = new Point(leftFormBorder + btnOK.Width + leftFormBorder, buttonBottom);
                    this.btnCancel.DialogResult = DialogResult.Cancel;
                    this.Controls.Add(btnCancel);

                    this.btnCancel.Click += new EventHandler(btnCancel_Click);
                    break;
                case MessageBoxButtons.RetryCancel:
                    this.btnRetry = new Button();
                    this.btnRetry.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.btnRetry.Name = "btnRetry";
                    this.btnRetry.Text = Properties.Resources.Retry;
                    this.btnRetry.Size = new Size(buttonWidth, buttonHeight);
                    this.btnRetry.Location = new Point(leftFormBorder, buttonBottom);
                    this.btnRetry.DialogResult = DialogResult.Retry;
                    this.Controls.Add(this.btnRetry);

                    this.btnRetry.Click += new EventHandler(btnRetry_Click);

                    this.btnCancel = new Button();
                    this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.btnCancel.Name = "btnCancel";
                    this.btnCancel.Text = Properties.Resources.Cancel;
                    btnCancel.Size = new Size(buttonWidth, buttonHeight);
                    // Second slot, x = 95, to the right of Retry.
                    this.btnCancel.Location = new Point(leftFormBorder + btnRetry.Width + leftFormBorder, buttonBottom);
                    this.btnCancel.DialogResult = DialogResult.Cancel;
                    this.Controls.Add(this.btnCancel);

                    this.btnCancel.Click += new EventHandler(btnCancel_Click);
                    break;
                case MessageBoxButtons.YesNo:
                    this.btnYes = new Button();
                    this.btnYes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.btnYes.Name = "btnYes";
                    this.btnYes.Text = Properties.Resources.Yes;
                    this.btnYes.Size = new Size(buttonWidth, buttonHeight);
                    this.btnYes.Location = new Point(leftFormBorder, buttonBottom);
                    this.btnYes.DialogResult = DialogResult.Yes;
                    this.Controls.Add(this.btnYes);

                    this.btnYes.Click += new EventHandler(btnYes_Click);

                    this.btnNo = new Button();
                    this.btnNo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.btnNo.Name = "btnNo";
                    this.btnNo.Text = Properties.Resources.No;
                    this.btnNo.Size = new Size(buttonWidth, buttonHeight);
                    // Second slot, x = 95.
                    this.btnNo.Location = new Point(leftFormBorder + btnYes.Width + leftFormBorder, buttonBottom);
                    this.btnNo.DialogResult = DialogResult.No;
                    this.Controls.Add(this.btnNo);

                    this.btnNo.Click += new EventHandler(btnNo_Click);
                    break;
                case MessageBoxButtons.YesNoCancel:
                    this.btnYes = new Button();
                    this.btnYes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.btnYes.Name = "btnYes";
                    this.btnYes.Text = Properties.Resources.Yes;
                    this.btnYes.Size = new Size(buttonWidth, buttonHeight);
                    this.btnYes.DialogResult = DialogResult.Yes;
                    this.Controls.Add(this.btnYes);
                    this.btnYes.Location = new Point(leftFormBorder, buttonBottom);
                    this.btnYes.Click += new EventHandler(btnYes_Click);

                    this.btnNo = new Button();
                    this.btnNo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.btnNo.Name = "btnNo";
                    this.btnNo.Text = Properties.Resources.No;
                    this.btnNo.Size = new Size(buttonWidth, buttonHeight);
                    this.btnNo.Location = new Point(leftFormBorder + btnYes.Width + leftFormBorder, buttonBottom);
                    this.btnNo.DialogResult = DialogResult.No;
                    this.Controls.Add(this.btnNo);
                    this.btnNo.Click += new EventHandler(btnNo_Click);

                    this.btnCancel = new Button();
                    this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                    this.btnCancel.Name = "btnCancel";
                    this.btnCancel.Text = Properties.Resources.Cancel;
                    btnCancel.Size = new Size(buttonWidth, buttonHeight);
                    // Third slot: 10 + 75 + 10 + 75 + 10 = 180.
                    this.btnCancel.Location = new Point(leftFormBorder + btnYes.Width + leftFormBorder +
                        btnNo.Width + leftFormBorder, buttonBottom);
                    this.btnCancel.DialogResult = DialogResult.Cancel;
                    this.Controls.Add(this.btnCancel);
                    this.btnCancel.Click += new EventHandler(btnCancel_Click);
                    break;
                // Any other value creates no buttons, and Load has no width branch for it either.
                default:
                    break;
            }
        }

        /// <summary>
        /// Обработчик нажатия кнопки детели
        /// </summary>
        /// <param name="sender">отправитель</param>
        /// <param name="e">событие</param>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            // Expanding adds 150 pixels of height for the details box. Width is raised to 700 only
            // if the form is narrower, and the collapse caption is set only in that case, so a
            // form already 700 or wider keeps its old caption.
            if (!isDetailsShown)
            {
                this.Height += heighFactor;
                if (this.Width < formWidthDetails)
                {
                    this.Width = formWidthDetails;
                    btnDetails.Text = Properties.Resources.DetailsCollapse;
                }
            }
            else
            {
                // Collapsing removes the same 150 pixels and works out the width again with the
                // general rule from Load. If no exception was given, buttonsWidth is 0, so the
                // width becomes label plus icon plus 40.
                this.Height -= heighFactor;
                int sum = lblError.Width + iconSize;
                if (buttonsWidth > sum)
                {
                    this.Width = buttonsWidth;
                }
                else
                {
                    this.Width = sum + widthFactor;
                }

                btnDetails.Text = Properties.Resources.DetailsExpand;
            }

            CenterToScreen();
            // The flag and the text box visibility start as false and hidden and flip together, so
            // they stay in step.
            isDetailsShown = !isDetailsShown;
            this.txtInnerError.Visible = !txtInnerError.Visible;
        }

        /// <summary>
        /// Обработчик нажатия кнопки ок
        /// </summary>
        /// <param name="sender">отправитель</param>
        /// <param name="e">аргументы</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Обработчик нажатия кнопки отмены
        /// </summary>
        /// <param name="sender">отправитель</param>
        /// <param name="e">аргументы</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Обработчик нажатия кнопки yes
        /// </summary>
        /// <param name="sender">отправитель</param>
        /// <param name="e">аргументы</param>
        private void btnYes_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Обработчик нажатия кнопки no
        /// </summary>
        /// <param name="sender">отправитель</param>
        /// <param name="e">аргументы</param>
        private void btnNo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Обработчик нажатия кнопки abort
        /// </summary>
        /// <param name="sender">отправитель</param>
        /// <param name="e">аргументы</param>
        private void btnAbort_Click(object sender, EventArgs e)
        {
            // Logged as fatal before Application.Exit closes the application's forms.
            MainForm.Log.Fatal("User has chosen to abort application");
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
        /// Обработчик нажатия кнопки retry
        /// </summary>
        /// <param name="sender">отправитель</param>
        /// <param name="e">аргументы</param>
        private void btnRetry_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Обработчик нажатия кнопки ignore
        /// </summary>
        /// <param name="sender">отправитель</param>
        /// <param name="e">аргументы</param>
        private void btnIgnore_Click(object sender, EventArgs e)
        {
            // MainForm.Instance may be null, in which case Ignore only closes the dialog through
            // its DialogResult.
            if (MainForm.Instance != null)
            {
                MainForm.Instance.CancelAsyncOperation();
            }
        }

        /// <summary>
        /// Освободить ресурсы используемые <see cref="T:System.Windows.Forms.Form"/>.
        /// </summary>
        /// <param name="disposing">истина, если управляемые ресурсы должны быть освобождены; иначе ложь.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed container is released here. The buttons added to Controls are
            // disposed by base.Dispose along with the form's other controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the label, details button, text box and picture box. Their text, size and
        /// position come from the form's resources through ApplyResources, keyed by control name,
        /// with "$this" for the form itself. The form is a fixed tool window with no maximize or
        /// minimize box and no taskbar entry, and the Load handler and the details click are wired
        /// up here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmError));
            this.lblError = new System.Windows.Forms.Label();
            this.btnDetails = new System.Windows.Forms.Button();
            this.txtInnerError = new System.Windows.Forms.TextBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblError
            // 
            this.lblError.AccessibleDescription = null;
            this.lblError.AccessibleName = null;
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Font = null;
            this.lblError.Name = "lblError";
            // 
            // btnDetails
            // 
            this.btnDetails.AccessibleDescription = null;
            this.btnDetails.AccessibleName = null;
            resources.ApplyResources(this.btnDetails, "btnDetails");
            this.btnDetails.BackgroundImage = null;
            this.btnDetails.Font = null;
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // txtInnerError
            // 
            this.txtInnerError.AccessibleDescription = null;
            this.txtInnerError.AccessibleName = null;
            resources.ApplyResources(this.txtInnerError, "txtInnerError");
            this.txtInnerError.BackgroundImage = null;
            this.txtInnerError.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtInnerError.Font = null;
            this.txtInnerError.Name = "txtInnerError";
            this.txtInnerError.ReadOnly = true;
            // 
            // picIcon
            // 
            this.picIcon.AccessibleDescription = null;
            this.picIcon.AccessibleName = null;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.BackgroundImage = null;
            this.picIcon.Font = null;
            this.picIcon.ImageLocation = null;
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // FrmError
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.txtInnerError);
            this.Controls.Add(this.btnDetails);
            this.Controls.Add(this.lblError);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmError";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmError_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
