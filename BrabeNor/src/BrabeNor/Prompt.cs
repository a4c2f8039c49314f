/*
 * Builds a fixed-size modal form in code with a label, a text box and two buttons, shows it, and
 * returns the text box content only when the dialog ends with OK. The text is read before the
 * using block ends, and disposing the form then also disposes the controls added to it.
 */
using System.Windows.Forms;

namespace BrabeNor
{
    /// <summary>
    /// A small modal box that asks for one line of text.
    /// </summary>
    public static class Prompt
    {
        /// <summary>
        /// Returns the typed text, or an empty string when the box is cancelled or closed.
        /// </summary>
        public static string ShowDialog(string text, string caption)
        {
            using (Form prompt = new Form())
            {
                prompt.Text = caption;
                prompt.ClientSize = new System.Drawing.Size(384, 105);
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.StartPosition = FormStartPosition.CenterParent;
                prompt.MinimizeBox = false;
                prompt.MaximizeBox = false;
                prompt.ShowInTaskbar = false;

                Label lblMetin = new Label() { Left = 12, Top = 12, AutoSize = true, Text = text };
                TextBox txtDeger = new TextBox() { Left = 12, Top = 36, Width = 360 };
                Button btnTamam = new Button() { Text = "Tamam", Left = 216, Top = 70, Width = 75, DialogResult = DialogResult.OK };
                Button btnIptal = new Button() { Text = "İptal", Left = 297, Top = 70, Width = 75, DialogResult = DialogResult.Cancel };

                prompt.Controls.Add(lblMetin);
                prompt.Controls.Add(txtDeger);
                prompt.Controls.Add(btnTamam);
                prompt.Controls.Add(btnIptal);
                // Enter presses Tamam and Esc presses İptal; each button's DialogResult closes the
                // form and becomes the value ShowDialog returns.
                prompt.AcceptButton = btnTamam;
                prompt.CancelButton = btnIptal;

                return prompt.ShowDialog() == DialogResult.OK ? txtDeger.Text : "";
            }
        }
    }
}
