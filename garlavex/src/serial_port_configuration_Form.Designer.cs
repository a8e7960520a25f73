namespace garlavex
{
    partial class serial_port_configuration_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(serial_port_configuration_Form));
            this.name_label = new System.Windows.Forms.Label();
            this.speed_label = new System.Windows.Forms.Label();
            this.ok_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.speed_comboBox = new System.Windows.Forms.ComboBox();
            this.name_comboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // name_label
            // 
            this.name_label.AutoSize = true;
            this.name_label.Location = new System.Drawing.Point(12, 15);
            this.name_label.Name = "name_label";
            this.name_label.Size = new System.Drawing.Size(32, 13);
            this.name_label.TabIndex = 0;
            this.name_label.Text = "Имя:";
            // 
            // speed_label
            // 
            this.speed_label.AutoSize = true;
            this.speed_label.Location = new System.Drawing.Point(148, 15);
            this.speed_label.Name = "speed_label";
            this.speed_label.Size = new System.Drawing.Size(58, 13);
            this.speed_label.TabIndex = 2;
            this.speed_label.Text = "Скорость:";
            // 
            // ok_button
            // 
            this.ok_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ok_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_button.Location = new System.Drawing.Point(12, 53);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(75, 23);
            this.ok_button.TabIndex = 4;
            this.ok_button.Text = "Сохранить";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // cancel_button
            // 
            this.cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.Location = new System.Drawing.Point(207, 53);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(75, 23);
            this.cancel_button.TabIndex = 5;
            this.cancel_button.Text = "Отмена";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            // 
            // speed_comboBox
            // 
            this.speed_comboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::garlavex.Properties.Settings.Default, "serial_port_speed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.speed_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.speed_comboBox.FormattingEnabled = true;
            this.speed_comboBox.Items.AddRange(new object[] {
            "1200",
            "2400",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.speed_comboBox.Location = new System.Drawing.Point(212, 12);
            this.speed_comboBox.MaxDropDownItems = 10;
            this.speed_comboBox.Name = "speed_comboBox";
            this.speed_comboBox.Size = new System.Drawing.Size(70, 21);
            this.speed_comboBox.TabIndex = 3;
            this.speed_comboBox.Text = global::garlavex.Properties.Settings.Default.serial_port_speed;
            this.speed_comboBox.SelectedIndexChanged += new System.EventHandler(this.speed_comboBox_SelectedIndexChanged);
            // 
            // name_comboBox
            // 
            this.name_comboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::garlavex.Properties.Settings.Default, "serial_port_name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.name_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.name_comboBox.FormattingEnabled = true;
            this.name_comboBox.Location = new System.Drawing.Point(50, 12);
            this.name_comboBox.MaxDropDownItems = 10;
            this.name_comboBox.Name = "name_comboBox";
            this.name_comboBox.Size = new System.Drawing.Size(80, 21);
            this.name_comboBox.TabIndex = 1;
            this.name_comboBox.Text = global::garlavex.Properties.Settings.Default.serial_port_name;
            this.name_comboBox.SelectedIndexChanged += new System.EventHandler(this.name_comboBox_SelectedIndexChanged);
            // 
            // serial_port_configuration_Form
            // 
            this.AcceptButton = this.ok_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(294, 88);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.speed_comboBox);
            this.Controls.Add(this.speed_label);
            this.Controls.Add(this.name_comboBox);
            this.Controls.Add(this.name_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "serial_port_configuration_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки последовательного порта";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label name_label;
        private System.Windows.Forms.ComboBox name_comboBox;
        private System.Windows.Forms.Label speed_label;
        private System.Windows.Forms.ComboBox speed_comboBox;
        private System.Windows.Forms.Button ok_button;
        private System.Windows.Forms.Button cancel_button;
    }
}
