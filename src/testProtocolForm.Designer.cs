namespace SELVOMEX
{
    partial class testProtocolForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.dayTest = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.devTypeComboBox = new System.Windows.Forms.ComboBox();
            this.getTestButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(79, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Дата:";
            this.dayTest.Location = new System.Drawing.Point(121, 7);
            this.dayTest.Name = "dayTest";
            this.dayTest.Size = new System.Drawing.Size(172, 20);
            this.dayTest.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Тип оборудования:";
            this.devTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.devTypeComboBox.FormattingEnabled = true;
            this.devTypeComboBox.Location = new System.Drawing.Point(121, 40);
            this.devTypeComboBox.Name = "devTypeComboBox";
            this.devTypeComboBox.Size = new System.Drawing.Size(172, 21);
            this.devTypeComboBox.TabIndex = 2;
            this.getTestButton.Location = new System.Drawing.Point(315, 38);
            this.getTestButton.Name = "getTestButton";
            this.getTestButton.Size = new System.Drawing.Size(123, 23);
            this.getTestButton.TabIndex = 3;
            this.getTestButton.Text = "Создать протокол";
            this.getTestButton.UseVisualStyleBackColor = true;
            this.getTestButton.Click += new System.EventHandler(this.getTestButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 80);
            this.Controls.Add(this.getTestButton);
            this.Controls.Add(this.devTypeComboBox);
            this.Controls.Add(this.dayTest);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "testProtocolForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Создание протокола тестирования";
            this.Load += new System.EventHandler(this.testProtocolForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dayTest;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox devTypeComboBox;
        private System.Windows.Forms.Button getTestButton;



    }
}
