/*
 * Shows the stored payload of one device command in a read-only text box titled with the object
 * number, command type name and completion date. The constructor lays out the form and starts a
 * background task, so the window opens before decoding finishes. That task picks a decoder by
 * command type and hands the text back to the UI thread. GPRS payloads are parsed as a run of
 * length-prefixed text records, and every other type is shown as hex.
 */
namespace tavl.Commands
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using Jalterex.Avl;
    using Jalterex.IO;
    using Jalterex.Logging;
    using Jalterex.Mapping;
    using Jalterex.Windows.Forms;

    using Telleza.Common;


    public class CommandData : DevExpress.XtraEditors.XtraForm
    {
        private static readonly ILog Log =
            LogManager.GetLogger(typeof(CommandData));

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.MemoEdit memoEditCommandData;

        public CommandData(string number, string commandTypeName,
                            ObjectCommandType commandType,
                            DateTime? dateCompleted,
                            byte[] binaryData)
        {
            this.InitializeComponent();
            Text = string.Format(tavl.Properties.Resources.ObjectCommandDataFormat, number, commandTypeName, dateCompleted);
            memoEditCommandData.Properties.ReadOnly = true;

            // Decoding runs off the UI thread, and the memo stays empty until DecodeBinaryData
            // posts its result back.
            Task.Factory.StartNew(() => this.DecodeBinaryData(commandType, binaryData));
        }

        private void DecodeBinaryData(ObjectCommandType type, byte[] binaryData)
        {
            var data = string.Empty;
            switch (type)
            {
                case ObjectCommandType.GPRS:
                    data = DecodeCommandLog(binaryData);
                    break;

                default:
                    data = binaryData.ToHexString();
                    break;
            }

            // The memo is a UI control, so its text is set through InvokeAsync rather than from
            // the worker thread.
            this.InvokeAsync(() =>
                {
                    memoEditCommandData.Text = data;
                });
        }

        /// <summary>
        /// Each record is one priority byte, a two-byte length, then that many UTF-8 text bytes,
        /// printed as the priority right-aligned in five characters followed by the text. Example:
        /// 03 00 05 68 65 6C 6C 6F gives priority 3, length 5 and the line "    3 hello". Empty
        /// input returns an empty string.
        /// </summary>
        private static string DecodeCommandLog(byte[] binaryData)
        {
            var result = new StringBuilder();

            var length = binaryData.Length;
            var index = 0;
            var textLength = 0;
            var timestampBytes = new byte[] { };
            if (length > 0)
            {
                try
                {
                    using (var reader = new System.IO.BinaryReader(new System.IO.MemoryStream(binaryData)))
                    {
                        while (index < length)
                        {
                            var priority = reader.ReadBytes(1);
                            index++;
                            timestampBytes = reader.ReadBytes(2);
                            // The length is stored high byte first, and reversing it lets
                            // BitConverter read it that way on a little-endian machine, so 00 05
                            // becomes 5.
                            Array.Reverse(timestampBytes);
                            if (timestampBytes.Length > 1)
                            {
                                textLength = BitConverter.ToUInt16(timestampBytes, 0);
                            }
                            else
                            {
                                // At the end of the data ReadBytes returns fewer bytes than asked,
                                // so a lone trailing byte is taken as the length and no byte means
                                // zero.
                                textLength = timestampBytes.Length == 1 ? timestampBytes[0] : 0;
                            }

                            // index advances by the bytes actually read, so a short final record
                            // still brings index up to length and ends the loop.
                            index += timestampBytes.Length;
                            timestampBytes = reader.ReadBytes(textLength);
                            index += timestampBytes.Length;

                            result.AppendLine(string.Format("{0,5} {1}", priority[0], Encoding.UTF8.GetString(timestampBytes)));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On failure the output keeps the records decoded so far and ends with the
                    // position, lengths, last bytes read and the exception text.
                    string msg = string.Format("Byte position: {0}, bytes.length: {1}, total length: {2}, bytes:[{3}]\r\n{4}\r\n{5}",
                        index,
                        textLength,
                        length,
                        string.Join(",", timestampBytes.Select(b => b.ToString(CultureInfo.InvariantCulture)).ToArray()),
                        ex.Message,
                        ex.StackTrace);
                    Log.ErrorFormat("{0}",msg,ex);
                    result.AppendLine(msg);
                }
            }

            return result.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.memoEditCommandData = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditCommandData.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memoEditCommandData
            // 
            this.memoEditCommandData.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.memoEditCommandData.Location = new Point(12, 12);
            this.memoEditCommandData.Name = "memoEditCommandData";
            this.memoEditCommandData.Size = new Size(792, 435);
            this.memoEditCommandData.TabIndex = 0;
            // 
            // CommandData
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(816, 459);
            this.Controls.Add(this.memoEditCommandData);
            this.Name = "CommandData";
            this.Text = "CommandData";
            ((System.ComponentModel.ISupportInitialize)(this.memoEditCommandData.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
