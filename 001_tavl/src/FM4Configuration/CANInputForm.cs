/*
 * Dialog for editing one CAN input's settings: the ID type (11-bit or 29-bit), an 8-bit output
 * data mask, and a CAN ID and a mask ID, each typed as four hex byte boxes. The custom constructor
 * spreads the given values over the controls, and the read-only properties put them back together.
 * KeyDown filters letter and digit keys. Validating resets the edited box to "00" when either
 * value goes over the limit for the chosen ID type. OK sets DialogResult to OK and closes the
 * form, after which callers read the properties.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using tavl.Properties;
using System.Globalization;

namespace tavl.FM4Configuration
{
    public partial class CANInputForm : Form
    {
        /// <summary>
        /// Limits checked in HexIdTextBox_Validating. ID type 0 selects the 11-bit limit and any
        /// other type selects the 29-bit one.
        /// </summary>
        const int MAX_11BITS_VALUE = 0x7FF; //2047
        const int MAX_29BITS_VALUE = 0x1FFFFFFF; //536870911
        /// <summary>
        /// Two lowercase hex digits, so byte 0x1F shows as "1f" and byte 5 shows as "05".
        /// </summary>
        const string HEX_OUT_FORMAT = "{0:x2}";

        /// <summary>
        /// Key values that HexIdTextBox_KeyDown lets through when the key is a letter or digit. Any
        /// other letter or digit key value is suppressed.
        /// </summary>
        int[] HEX_ASCII =
        {
            0x30, 0x31, 0x32, 0x33,
            0x34, 0x35, 0x36, 0x37,
            0x38, 0x39, 0x41, 0x42,
            0x43, 0x44, 0x45, 0x46,
            0x61, 0x62, 0x63, 0x64,
            0x65, 0x66
        };

        /// <summary>
        /// Data source for the ID type combo box. The Value of each pair (0 or 1) is what CANIdType
        /// returns and what Validating compares to 0.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>> CANIDTypes = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>>();
        /// <summary>
        /// Default constructor
        /// </summary>
        public CANInputForm()
        {
            InitializeComponent();

            // The list is filled before it is bound, so the combo box shows both entries when the
            // binding is made.
            CANIDTypes.Add(new System.Collections.Generic.KeyValuePair<string, int>(Resources.Bit11ID, 0));
            CANIDTypes.Add(new System.Collections.Generic.KeyValuePair<string, int>(Resources.Bit29ID, 1));

            idTypeComboBox.DisplayMember = "Key";
            idTypeComboBox.ValueMember = "Value";
            idTypeComboBox.DataSource = CANIDTypes;
        }

        /// <summary>
        /// Custom constructor
        /// </summary>
        public CANInputForm(string canInputTitle, int CANIdType, byte outputMask, int CANID, int MaskID) : this()
        {
            Text = string.Format(CultureInfo.CurrentCulture, Resources.CANInputPropertiesTitle, canInputTitle);

            // Works only because the default constructor has already bound the list. A value
            // matching no pair selects nothing.
            idTypeComboBox.SelectedValue = CANIdType;

            // A one-byte BitArray puts the least significant bit at index 0, so mask 0x05 checks
            // boxes 1 and 3.
            BitArray bits = new BitArray(new[] { outputMask });

            outDataMask1CheckBox.Checked = bits[0];
            outDataMask2CheckBox.Checked = bits[1];
            outDataMask3CheckBox.Checked = bits[2];
            outDataMask4CheckBox.Checked = bits[3];
            outDataMask5CheckBox.Checked = bits[4];
            outDataMask6CheckBox.Checked = bits[5];
            outDataMask7CheckBox.Checked = bits[6];
            outDataMask8CheckBox.Checked = bits[7];

            var iFormatProvider = CultureInfo.InvariantCulture;
            // Box 1 holds the lowest byte. For example, CANID 0x123 fills the boxes with "23",
            // "01", "00", "00".
            CANID1TextBox.Text = string.Format(iFormatProvider, HEX_OUT_FORMAT, (byte)(CANID & 0x000000FF)); //First byte
            CANID2TextBox.Text = string.Format(iFormatProvider, HEX_OUT_FORMAT, (byte)((CANID & 0x0000FF00) >> 8)); //Second byte
            CANID3TextBox.Text = string.Format(iFormatProvider, HEX_OUT_FORMAT, (byte)((CANID & 0x00FF0000) >> 0x10)); //Third byte
            CANID4TextBox.Text = string.Format(iFormatProvider, HEX_OUT_FORMAT, (byte)((CANID & 0xFF000000) >> 0x18)); //Fourth byte

            maskID1TextBox.Text = string.Format(iFormatProvider, HEX_OUT_FORMAT, (byte)(MaskID & 0x000000FF)); //First byte
            maskID2TextBox.Text = string.Format(iFormatProvider, HEX_OUT_FORMAT, (byte)((MaskID & 0x0000FF00) >> 8)); //Second byte
            maskID3TextBox.Text = string.Format(iFormatProvider, HEX_OUT_FORMAT, (byte)((MaskID & 0x00FF0000) >> 0x10)); //Third byte
            maskID4TextBox.Text = string.Format(iFormatProvider, HEX_OUT_FORMAT, (byte)((MaskID & 0xFF000000) >> 0x18)); //Fourth byte
        }

        /// <summary>
        /// Gets the CAN ID type
        /// </summary>
        public int CANIdType
        {
            get
            {
                // SelectedValue is the int Value of the selected pair, taken through ValueMember.
                return Convert.ToInt32(idTypeComboBox.SelectedValue, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the Output data mask
        /// </summary>
        public byte OutputMask
        {
            // Reverses the constructor: checkbox n sets bit n-1, so checking boxes 1 and 8 gives
            // 0x81.
            get
            {
                //Bit array
                BitArray bitarray = new BitArray(new byte[1])
                {
                    //Set bits
                    [0] = outDataMask1CheckBox.Checked,
                    [1] = outDataMask2CheckBox.Checked,
                    [2] = outDataMask3CheckBox.Checked,
                    [3] = outDataMask4CheckBox.Checked,
                    [4] = outDataMask5CheckBox.Checked,
                    [5] = outDataMask6CheckBox.Checked,
                    [6] = outDataMask7CheckBox.Checked,
                    [7] = outDataMask8CheckBox.Checked
                };

                //Copy from bit array to byte array
                byte[] bytes = new byte[1];
                bitarray.CopyTo(bytes, 0);

                //Return
                return bytes[0];
            }
        }

        /// <summary>
        /// Gets CAN ID
        /// </summary>
        public int CANID
        {
            get
            {
                // When parsing fails, TryParse sets the byte to 0. Empty text or text above "ff"
                // therefore counts as 0, and no error is raised.
                var numberStyles = NumberStyles.HexNumber;
                var provider = CultureInfo.InvariantCulture;

                byte first = 0;
                byte.TryParse(CANID1TextBox.Text, numberStyles, provider, out first);

                byte second = 0;
                byte.TryParse(CANID2TextBox.Text, numberStyles, provider, out second);

                byte third = 0;
                byte.TryParse(CANID3TextBox.Text, numberStyles, provider, out third);

                byte fourth = 0;
                byte.TryParse(CANID4TextBox.Text, numberStyles, provider, out fourth);

                // Box 1 becomes the low byte, the same order the constructor used to fill the
                // boxes.
                return FourByteInput2Int32(first, second, third, fourth);
            }
        }

        /// <summary>
        /// Gets Mask ID
        /// </summary>
        public int MaskId
        {
            get
            {
                var numberStyles = NumberStyles.HexNumber;
                var provider = CultureInfo.InvariantCulture;

                byte first = 0;
                byte.TryParse(maskID1TextBox.Text, numberStyles, provider, out first);

                byte second = 0;
                byte.TryParse(maskID2TextBox.Text, numberStyles, provider, out second);

                byte third = 0;
                byte.TryParse(maskID3TextBox.Text, numberStyles, provider, out third);

                byte fourth = 0;
                byte.TryParse(maskID4TextBox.Text, numberStyles, provider, out fourth);

                return FourByteInput2Int32(first, second, third, fourth);
            }
        }

        void HexIdTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys that are not letters or digits, such as Backspace or arrows, are never
            // suppressed.
            if (char.IsLetterOrDigit(Convert.ToChar(e.KeyValue)))
            {//If key is not in HEX
                if (Array.IndexOf(HEX_ASCII, e.KeyValue) == -1)
                {
                    // SuppressKeyPress keeps the character out of the text box. Handled alone
                    // would not stop it.
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
            }
        }

        void HexIdTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox textBox = (sender as TextBox);
            if (textBox != null)
            {
                // Both values are checked whatever box is being validated, so a box can be reset
                // because of a value in the other group. Only the sender box is reset, and
                // e.Cancel stays false. Example: 11-bit type with CAN ID bytes 00 08 00 00 gives
                // 0x800, which is over 2047, so the edited box becomes "00".
                int maxValue = CANIdType == 0 ? MAX_11BITS_VALUE : MAX_29BITS_VALUE;
                // The uint casts make a fourth byte of 0x80 or more, which is negative as an int,
                // still compare as too large.
                if ((uint)CANID > (uint)maxValue ||
                    (uint)MaskId > (uint)maxValue)
                    textBox.Text = @"00";
            }
        }

        void okButton_Click(object sender, EventArgs e)
        {
            // OK sets the result in code. Cancel gets its result from the button's DialogResult
            // property.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Concatenates 4 bytes to Int32
        /// </summary>
        private static int FourByteInput2Int32(byte b1, byte b2, byte b3, byte b4)
        {
            // The bytes do not overlap, so adding them works like OR. With the default unchecked
            // arithmetic, a b4 of 0x80 or more gives a negative result.
            int n = 0; //Result

            n += b1;
            n += (b2 << 8);
            n += (b3 << 0x10);
            n += (b4 << 0x18);

            return n;
        }
    }
}
