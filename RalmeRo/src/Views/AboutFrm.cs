/*
 * Builds a fixed-size about dialog showing the logo, the version from Application.ProductVersion
 * and the current year. Its single OK button closes the form and is both the accept and the cancel
 * button, so Enter and Esc close it too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalmeRo.Views
{
    public class AboutFrm : Form
    {
        public AboutFrm()
        {
            Text = "About RalmeRo";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 190);
            Button butOK = new Button { Text = "OK", Location = new Point(244, 150), Size = new Size(84, 28) };
            butOK.Click += (s, e) => Close();
            AcceptButton = CancelButton = butOK;
            // The label sets UseMnemonic to false, so the ampersand in its text appears literally
            // instead of underlining the next letter.
            Controls.AddRange(new Control[]
            {
                new PictureBox { Image = Properties.Resources.RalmeRoCleanLogo, Location = new Point(80, 12), Size = new Size(180, 31), SizeMode = PictureBoxSizeMode.Zoom },
                new Label
                {
                    Name = "labAbout", UseMnemonic = false, Location = new Point(12, 54), Size = new Size(316, 84), TextAlign = ContentAlignment.TopCenter,
                    Text = "RalmeRo V" + Application.ProductVersion + "\r\nGartevo Hardware Connector\r\nMSFS 2020/2024 (PMDG 737, iFly 737 MAX) & X-Plane 12 (Zibo 737)\r\n\r\n©" + DateTime.Now.Year + " Gartevo"
                },
                butOK
            });
        }
    }
}
