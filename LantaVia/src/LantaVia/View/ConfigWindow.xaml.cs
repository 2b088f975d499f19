/*
 * Modal dialog editing an IP string and port: the caller's values fill the text boxes and are
 * written back through the ref parameters only after Save.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LantaVia.View
{
    /// <summary>
    /// Interaction logic for ConfigWindow.xaml
    /// </summary>
    public partial class ConfigWindow : Window
    {
        /// <summary>
        /// Set before Close so ShowDialog can tell Save from Cancel; closing the window any other
        /// way leaves it false.
        /// </summary>
        bool SaveButPressed = false;
        public ConfigWindow()
        {
            InitializeComponent();
            

        }

        private void butCancel_Click(object sender, RoutedEventArgs e)
        {
            SaveButPressed = false;
            Close();
        }

        private void butSave_Click(object sender, RoutedEventArgs e)
        {
            SaveButPressed = true;
            Close();
        }

        public bool ShowDialog(ref String sIP, ref int iPort)
        {
            txIP.Text = sIP;
            txPort.Text = iPort.ToString();
            
            ShowDialog();
            
            if (SaveButPressed) {
                int port;
                // A port such as "80x" fails to parse, returning false with both ref values
                // unchanged despite Save.
                if (!int.TryParse(txPort.Text, out port))
                    return false;
                sIP = txIP.Text;
                iPort = port;
            }
            return SaveButPressed;
        }

        private void CfgWnd_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
