/*
 * Edits the list of cloud platform keys held by AccessKeys. Load fills the list and ShowKeys
 * mirrors it into the list view row by row. The add, update and delete buttons change the list and
 * then call SaveKeys. List view rows and ak.lstKeys share indexes, so the selected row's index
 * picks the entry; this holds because ShowKeys rebuilds every row after each change. IsChanged
 * turns true after a successful save and stays true.
 */
using System;
using System.Windows.Forms;

namespace JaldeDor
{
    public partial class frmCloudConfig : Form
    {
        private AccessKeys ak;
        /// <summary>
        /// 已保存过配置文件时为true
        /// </summary>
        public bool IsChanged = false;

        public frmCloudConfig()
        {
            InitializeComponent();
        }

        private void frmCloudConfig_Load(object sender, EventArgs e)
        {
            ak = AccessKeys.Load("");
            // If loading gives null, an empty AccessKeys is used, so the form still opens with no
            // rows.
            if (ak == null) { ak = new AccessKeys(); }
            ShowKeys();
        }

        private void ShowKeys()
        {
            lvKeys.Items.Clear();
            foreach (AccessKey k in ak.lstKeys)
            {
                ListViewItem lvi = new ListViewItem(k.CloudName);
                lvi.SubItems.Add(k.WebServer);
                lvi.SubItems.Add(k.Identifier);
                lvKeys.Items.Add(lvi);
            }
        }

        private void lvKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Losing the selection also raises this event with no selected rows; the text boxes
            // then keep their last values.
            if (lvKeys.SelectedIndices.Count == 0) { return; }
            AccessKey k = ak.lstKeys[lvKeys.SelectedIndices[0]];
            txtCloudName.Text = k.CloudName;
            txtWebServer.Text = k.WebServer;
            txtAccessKeyId.Text = k.AccessKeyId;
            txtAccessKeySecret.Text = k.AccessKeySecret;
            txtIdentifier.Text = k.Identifier;
        }

        private bool CheckInput()
        {
            // Identifier may be left blank; the other four fields must hold some non-space text.
            if (txtCloudName.Text.Trim() == "" || txtWebServer.Text.Trim() == "" || txtAccessKeyId.Text.Trim() == "" || txtAccessKeySecret.Text.Trim() == "")
            {
                MessageBox.Show("云平台名称、WebServer、AccessKeyId、AccessKeySecret不能为空", "云平台配置", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void SaveKeys()
        {
            if (ak.Save(""))
            {
                IsChanged = true;
            }
            else
            {
                MessageBox.Show("保存配置文件失败", "云平台配置", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The rows are redrawn even when saving fails, so they show the in-memory list, which
            // then differs from the file.
            ShowKeys();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CheckInput()) { return; }
            // Duplicates are checked by AccessKeyId only, and only here on add.
            if (ak.IsExists(txtAccessKeyId.Text.Trim()))
            {
                MessageBox.Show("该AccessKeyId已存在", "云平台配置", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 每个平台使用随机生成的Key加密AccessKeyId和AccessKeySecret
            ak.lstKeys.Add(new AccessKey(txtCloudName.Text.Trim(), txtAccessKeyId.Text.Trim(), txtAccessKeySecret.Text.Trim(),
                Guid.NewGuid().ToString("N"), txtWebServer.Text.Trim(), txtIdentifier.Text.Trim()));
            SaveKeys();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (lvKeys.SelectedIndices.Count == 0) { return; }
            if (!CheckInput()) { return; }
            // The entry is changed in place, not replaced, so values the form does not show, such
            // as the one generated on add, stay as they were.
            AccessKey k = ak.lstKeys[lvKeys.SelectedIndices[0]];
            k.CloudName = txtCloudName.Text.Trim();
            k.WebServer = txtWebServer.Text.Trim();
            k.AccessKeyId = txtAccessKeyId.Text.Trim();
            k.AccessKeySecret = txtAccessKeySecret.Text.Trim();
            k.Identifier = txtIdentifier.Text.Trim();
            SaveKeys();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvKeys.SelectedIndices.Count == 0) { return; }
            if (MessageBox.Show("确认删除该云平台么？", "云平台配置", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
            // Removing by the selected index hits the right entry because rows and list entries
            // share order.
            ak.lstKeys.RemoveAt(lvKeys.SelectedIndices[0]);
            SaveKeys();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
