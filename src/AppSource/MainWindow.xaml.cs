using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WipeLessErasure.Standards;
using Path = System.IO.Path;

namespace WipeLessErasure
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Drives are listed only once, at construction.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            PopulateDrives();
        }

        /// <summary>
        /// Gets the list of Drives and adds to ListView.
        /// </summary>
        private void PopulateDrives()
        {
            DriveInfo[] driveInfo = DriveInfo.GetDrives();
            drivesList.ItemsSource = driveInfo;
        }

        /// <summary>
        /// Get IDE standard based on index from drop-down.
        /// </summary>
        public IDEStandard GetStandard()
        {
            // The index order must match the combo box items; no selection (-1) falls back to
            // NIST.
            switch (modeComboBox.SelectedIndex)
            {
                case 0:
                    return new NIST();
                case 1:
                    return new USDoD();
                case 2:
                    return new BSAlgorithm();
                default:
                    return new NIST();
            }
        }

        /// <summary>
        /// Create a set amount of .wle erasure files.
        /// </summary>
        private async void OnAddClicked(object sender, RoutedEventArgs e)
        {
            if (drivesList.SelectedItem == null)
            {
                MessageBox.Show("Please select a drive.");
                return;
            }

            try
            {
                // Casting to long before multiplying keeps large sizes from overflowing int; 100
                // MB becomes 104,857,600 bytes.
                long fileSize = (long)sizeTextBox.Value.Value * 1024 * 1024; // convert file size from mb to bytes
                // calculate total files
                int totalFiles = noOfFilesTxtBox.Value.Value;

                var selectedDrive = drivesList.SelectedItem as DriveInfo;

                // get total number of files based on free space
                if (freeSpaceRadioBtn.IsChecked.Value == true)
                {
                    // Example: 50% of 10,737,418,240 free bytes with 100 MB files is 51.2 files,
                    // which Convert.ToInt32 rounds to 51.
                    var percentage = (double)percentageTextBox.Value.Value * selectedDrive.AvailableFreeSpace / 100;

                    totalFiles = Convert.ToInt32(percentage / fileSize);
                }

                // create dummy erasure files
                for (int i = 1; i <= totalFiles; i++)
                {
                    // Files are written one at a time, numbered from 1, so a repeated run reuses
                    // and overwrites the same names.
                    await GetStandard()
                    .CreateDummyFileAsync(Path.Combine(selectedDrive.Name, Helpers.DummyFileHelper.GetDummyFileName(i)), fileSize);
                }
            }
            catch (Exception ex)
            {
                // Any failure ends the run; files already written stay on the drive.
                MessageBox.Show(ex.ToString());

                return;
            }
        }

        /// <summary>
        /// Remove all .wle erasure files.
        /// </summary>
        private void OnRemoveClicked(object sender, RoutedEventArgs e)
        {
            if (drivesList.SelectedItem == null)
            {
                MessageBox.Show("Please select a drive.");
                return;
            }

            try
            {
                // Only the drive root is searched, which is where the add handler writes its
                // files.
                var dummyFiles = Directory.GetFiles((drivesList.SelectedItem as DriveInfo).Name, "*.wle", SearchOption.TopDirectoryOnly);

                // Deletion stops at the first failure; files deleted before it stay deleted.
                foreach (var file in dummyFiles)
                {
                    // delete each file
                    File.Delete(file);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
        }

        /// <summary>
        /// Copy email adddress to clipboard for commercial licensing.
        /// </summary>
        private void OnCommercialClicked(object sender, RoutedEventArgs e)
        {
            MessageBox.Show($"Please send the money ($1.95) to this email at your convenience.{System.Environment.NewLine}info@pelravia.co.nz (copied to clipboard).", "Payment for commercial use.");
            Clipboard.SetText("info@pelravia.co.nz");
        }
    }
}
