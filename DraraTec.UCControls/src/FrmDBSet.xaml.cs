/*
 * Window for editing the database connection settings held in a DB object. On Loaded it copies the
 * stored values into the fields. Test opens a connection built from the typed values and reports
 * the result, and Save stores them with SaveToFile and closes.
 */
using System;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace DraraTec.UCControls
{
    /// <summary>
    /// DataBase配置
    /// </summary>
    public partial class FrmDBSet : Window
    {
        private DB db = new DB();

        public FrmDBSet()
        {
            InitializeComponent();
        }

        private void btnTest_Click(object sender, RoutedEventArgs e)
        {
            db.Server = txtServer.Text;
            db.UserID = txtUserID.Text;
            db.Password = txtPassword.Password;
            db.DataBase = txtDataBase.Text;
            db.IsDecryption = true;
            // The connection string comes from the values just copied, so the test reflects what
            // is typed, not what is saved.
            SqlConnection sqlConn = new SqlConnection(db.ConnectionString);
            try
            {
                sqlConn.Open();
                MessageBox.Show("连接数据库成功！", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show("连接数据库失败！" + ex.Message, "提示", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            db.Server = txtServer.Text;
            db.UserID = txtUserID.Text;
            db.Password = txtPassword.Password;
            db.DataBase = txtDataBase.Text;
            db.IsDecryption = true;
            // Only Save writes the settings; Test changes them only in memory.
            db.SaveToFile();
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The fields start from the values db holds when the window loads.
            txtDataBase.Text = db.DataBase;
            txtUserID.Text = db.UserID;
            txtPassword.Password = db.Password;
            txtServer.Text = db.Server;
        }
    }
}
