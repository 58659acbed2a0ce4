/*
 * Builds a modal lookup dialog where the user picks a contact field, an operator suited to that
 * field's data type, and the text to search for. The constructor builds and localizes the controls
 * and keeps the field list, which the Load handler puts into the field combo box. Choosing a field
 * records its data type and refills the operator list from ActPlugin.OperatorLookup. Choosing an
 * operator records it and updates the red hint label. Pressing OK copies the field and text into
 * private fields, which the caller reads through the accessors once the dialog has returned OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Act.Framework.Contacts;
using Act.Framework.Database;
using Act.Framework.Lookups;

namespace ListLookup.Forms
{

    /// <summary>
    ///     Lookup dialog: the user chooses a contact field, an operator that fits the
    ///     field's data type and the text to search for.
    /// </summary>
    public class FormMain : Form
    {
        #region Variables
        /// <summary>
        ///     Use this to store the selected field from the combo box
        /// </summary>
        private ContactFieldDescriptor SelectedContactField;

        /// <summary>
        ///     Saves the search string entered in "Search by text" to be passed back to ACT!.
        /// </summary>
        private string EntryText;

        /// <summary>
        ///     The data type of the selected field
        /// </summary>
        private FieldDataType FieldType;

        /// <summary>
        ///     The selected operator to use for the current contact field
        /// </summary>
        private OperatorEnum Operator;

        /// <summary>
        ///     The list of contact fields to chose from.
        /// </summary>
        private readonly List<ContactFieldDescriptor> _listContactFields;

        private IContainer components = null;
        private Panel panel1;
        private Panel panelField;
        private Button btnOK;
        private Button btnCA;
        private TextBox txtSearch;
        private Label lblSearchBy;
        private ComboBox cmbFields;
        private Label lblSelField;
        private Label lblInfo;
        private ComboBox cboOperator;
        private Label label2;
        #endregion


        #region Accessors
        /// <summary>
        /// Stays null until OK has been pressed at least once; Cancel never sets it.
        /// </summary>
        internal ContactFieldDescriptor GetSelectedField()
        {
            return SelectedContactField;
        }

        internal string GetSearchText()
        {
            return EntryText;
        }

        /// <summary>
        /// Tracks the current field selection as it changes, not only the value chosen when OK was
        /// pressed.
        /// </summary>
        internal FieldDataType GetSelectedFieldType()
        {
            return FieldType;
        }

        /// <summary>
        /// Holds the last operator picked in the combo box and changes whenever that selection
        /// changes.
        /// </summary>
        internal OperatorEnum GetSelectedOperator()
        {
            return Operator;
        }
        #endregion


        #region Constructor(s)
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="listContactFields"></param>
        public FormMain(List<ContactFieldDescriptor> listContactFields)
        {
            // InitializeComponent has to run first, because ResManChanger writes to controls it
            // creates and overwrites the designer texts.
            InitializeComponent();
            ResManChanger();
            // The list is only read in the Load handler, so its contents at Load time are what
            // gets shown.
            _listContactFields = listContactFields;
        }
        #endregion


        #region Non-Public Methods
        /// <summary>
        ///     Used to localize all the text on the form
        /// </summary>
        private void ResManChanger()
        {
            // Each text is looked up in ActPlugin.ResMan under the key that GetStringByIndex
            // returns.
            Text = ActPlugin.ResMan.GetString(GetStringByIndex(900));
            btnCA.Text = ActPlugin.ResMan.GetString(GetStringByIndex(2636));
            btnOK.Text = ActPlugin.ResMan.GetString(GetStringByIndex(2652));
            lblSearchBy.Text = ActPlugin.ResMan.GetString(GetStringByIndex(2680));
            lblSelField.Text = ActPlugin.ResMan.GetString(GetStringByIndex(2802));
            label2.Text = ActPlugin.ResMan.GetString(GetStringByIndex(2848));
        }


        /// <summary>
        ///     Fills the field list and selects the default field and operator
        /// </summary>
        /// <param name="sender">The form</param>
        /// <param name="args">Event arguments</param>
        private void Handle_FormLoad(object sender, EventArgs args)
        {
            // Setting SelectedIndex below raises SelectedIndexChanged, which runs
            // Handle_FieldComboBoxSelectionChanged and therefore PopulateOperators before the loop
            // that follows. FindIndex returns -1 when no column name matches.
            cmbFields.Items.AddRange(_listContactFields.ToArray());
            cmbFields.SelectedIndex = _listContactFields.FindIndex(field => field.ColumnName == GetStringByIndex(3676));

            // Overrides the per-type default from PopulateOperators with the first operator whose
            // Operator value is 0. The method returns on the first match, and if none matches the
            // default stays.
            for (int i = 0; i < cboOperator.Items.Count; i++)
            {
                if (((OperatorEnumEx) cboOperator.Items[i]).Operator == 0)
                {
                    cboOperator.SelectedIndex = i;
                    return;
                }
            }
        }


        /// <summary>
        ///     Puts the focus on the field list once the form is shown
        /// </summary>
        /// <param name="sender">The form</param>
        /// <param name="args">Event arguments</param>
        private void Handle_FormShown(object sender, EventArgs args)
        {
            // Focus goes to the field list even though txtSearch has TabIndex 0.
            cmbFields.Focus();
        }


        /// <summary>
        ///     Enables the "OK" button only when there is text to search for
        /// </summary>
        /// <param name="sender">The search text box</param>
        /// <param name="args">Event arguments</param>
        private void Handle_SearchTextChanged(object sender, EventArgs args)
        {
            // Any character, whitespace included, enables OK, and the button starts disabled in
            // InitializeComponent.
            btnOK.Enabled = txtSearch.Text.Length > 0;
        }


        /// <summary>
        ///     Stores the data type of the selected field and fills the operators for it
        /// </summary>
        /// <param name="sender">The field combo box</param>
        /// <param name="args">Event arguments</param>
        private void Handle_FieldComboBoxSelectionChanged(object sender, EventArgs args)
        {
            ContactFieldDescriptor selectedField = (ContactFieldDescriptor) cmbFields.SelectedItem;
            FieldType = selectedField.ACTFieldType;
            // PopulateOperators sets cboOperator.SelectedIndex, which raises
            // Handle_OpComboBoxSelectionChanged, so Operator and lblInfo already match the new
            // field when it returns.
            PopulateOperators();

            cboOperator.Enabled = cmbFields.SelectedIndex > -1;
            // Data types not handled in PopulateOperators leave the list empty, so the Count check
            // stops an out-of-range index.
            if (cboOperator.SelectedIndex < 0 && cboOperator.Items.Count > 0)
                cboOperator.SelectedIndex = 0;
        }


        /// <summary>
        ///     Stores the selected operator and changes the information label accordingly
        /// </summary>
        /// <param name="sender">The operator combo box</param>
        /// <param name="args">Event arguments</param>
        private void Handle_OpComboBoxSelectionChanged(object sender, EventArgs args)
        {
            // Items are expected to be OperatorEnumEx, as PopulateOperators adds them from
            // OperatorLookup.
            Operator = ((OperatorEnumEx) cboOperator.SelectedItem).Operator;
            // The label is cleared first, so any type or operator not matched below leaves it
            // blank.
            lblInfo.Text = "";

            switch (FieldType)
            {
                // Phone fields show the same hint for every operator.
                case FieldDataType.Phone:
                    lblInfo.Text = ActPlugin.ResMan.GetString(GetStringByIndex(2760));
                    break;
                case FieldDataType.Character:
                case FieldDataType.InitialCaps:
                case FieldDataType.Uppercase:
                    switch (Operator)
                    {
                        case OperatorEnum.Contains:
                        case OperatorEnum.DoesNotContain:
                            lblInfo.Text = ActPlugin.ResMan.GetString(GetStringByIndex(2718));
                            break;
                        case OperatorEnum.EndsWith:
                            lblInfo.Text = ActPlugin.ResMan.GetString(GetStringByIndex(2886));
                            break;
                        case OperatorEnum.StartsWith:
                            lblInfo.Text = ActPlugin.ResMan.GetString(GetStringByIndex(2932));
                            break;
                        case OperatorEnum.Like:
                            lblInfo.Text = ActPlugin.ResMan.GetString(GetStringByIndex(2978));
                            break;
                    }
                    break;
            }
        }


        /// <summary>
        ///     What to do when the "OK" button gets clicked...
        /// </summary>
        /// <param name="sender">The "OK" button</param>
        /// <param name="args">Event arguments</param>
        private void Handle_OKButtonClicked(object sender, EventArgs args)
        {
            // Only field and text are captured here. Operator and FieldType are already kept
            // current by the selection handlers.
            SelectedContactField = (ContactFieldDescriptor) cmbFields.SelectedItem;
            EntryText = txtSearch.Text;
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        ///     What to do when the "Cancel" button gets clicked...
        /// </summary>
        /// <param name="sender">The "Cancel" button</param>
        /// <param name="args">Event arguments</param>
        private void Handle_CancelButtonClicked(object sender, EventArgs args)
        {
            DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        ///     Fills the operator combo box with the operators that fit the selected field's data type
        /// </summary>
        private void PopulateOperators()
        {
            // Clearing also drops the current selection, so each branch sets its own default index
            // afterwards.
            cboOperator.Items.Clear();

            switch (FieldType)
            {
                // Text fields
                case FieldDataType.Character:
                case FieldDataType.InitialCaps:
                case FieldDataType.Uppercase:
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(40)]);
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(110)]);
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(224)]);
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(244)]);
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(408)]);
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(500)]);
                    // Six entries, and index 3 is the one from key 244. In all three branches the
                    // default is the entry for key 244: index 3 here, index 0 for whole-value
                    // fields (244 listed first), index 1 for number and date fields (88 then 244).
                    cboOperator.SelectedIndex = 3;
                    break;

                // Fields that can only be compared as a whole
                case FieldDataType.YesNo:
                // These types get just two operators, so the field can only be compared as a
                // whole.
                case FieldDataType.Email:
                case FieldDataType.URL:
                case FieldDataType.Phone:
                case FieldDataType.Guid:
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(244)]);
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(408)]);
                    cboOperator.SelectedIndex = 0;
                    break;

                // Number and date fields
                case FieldDataType.Currency:
                case FieldDataType.Date:
                case FieldDataType.DateTime:
                case FieldDataType.Decimal:
                case FieldDataType.Number:
                case FieldDataType.Time:
                case FieldDataType.AnnualEvent:
                case FieldDataType.Integer:
                    // Five operators here, and index 1 picks the second, the entry for key 244.
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(88)]);
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(244)]);
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(382)]);
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(408)]);
                    cboOperator.Items.Add(ActPlugin.OperatorLookup[GetStringByIndex(572)]);
                    cboOperator.SelectedIndex = 1;
                    break;
            }
        }
        #endregion

        #region Method Helpers
        private static string GetStringByIndex(int index)
        {
            // The object returned by StringTable.LocalizedStrings.RUik9c6kSm is cast to string.
            // The result is used as a resource key in ResManChanger and as a literal control name
            // or text in InitializeComponent.
            return (string) StringTable.LocalizedStrings.RUik9c6kSm(index);
        }
        #endregion

        #region Designer
        /// <summary>
        /// components is only disposed when non-null; base.Dispose then releases the form and its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are created and configured, then resumed once at the
        /// end. panel1 is a 10-pixel top spacer and panelField is docked to the bottom holding OK
        /// and Cancel. btnOK and cboOperator start disabled until text is typed and a field is
        /// selected. Event handlers are wired here, and the icon is loaded from the form's
        /// resources by key.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormMain));
            panel1 = new Panel();
            panelField = new Panel();
            btnOK = new Button();
            btnCA = new Button();
            txtSearch = new TextBox();
            lblSearchBy = new Label();
            cmbFields = new ComboBox();
            lblSelField = new Label();
            lblInfo = new Label();
            cboOperator = new ComboBox();
            label2 = new Label();
            panelField.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = GetStringByIndex(3028);
            panel1.Size = new Size(347, 10);
            panel1.TabIndex = 1;
            // 
            // panelField
            // 
            panelField.Controls.Add(btnOK);
            panelField.Controls.Add(btnCA);
            panelField.Dock = DockStyle.Bottom;
            panelField.Location = new Point(0, 482);
            panelField.Name = GetStringByIndex(3048);
            panelField.Size = new Size(347, 35);
            panelField.TabIndex = 3;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Enabled = false;
            btnOK.Location = new Point(152, 6);
            btnOK.Name = GetStringByIndex(3074);
            btnOK.Size = new Size(102, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = GetStringByIndex(3114);
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += Handle_OKButtonClicked;
            // 
            // btnCA
            // 
            btnCA.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCA.Location = new Point(260, 6);
            btnCA.Name = GetStringByIndex(3144);
            btnCA.Size = new Size(75, 23);
            btnCA.TabIndex = 1;
            btnCA.Text = GetStringByIndex(2636);
            btnCA.UseVisualStyleBackColor = true;
            btnCA.Click += Handle_CancelButtonClicked;
            // 
            // txtSearch
            // 
            txtSearch.Location = new Point(27, 149);
            txtSearch.Multiline = true;
            txtSearch.Name = GetStringByIndex(3172);
            txtSearch.ScrollBars = ScrollBars.Both;
            txtSearch.Size = new Size(308, 309);
            txtSearch.TabIndex = 0;
            txtSearch.TextChanged += Handle_SearchTextChanged;
            // 
            // lblSearchBy
            // 
            lblSearchBy.AutoSize = true;
            lblSearchBy.Location = new Point(24, 133);
            lblSearchBy.Name = GetStringByIndex(3204);
            lblSearchBy.Size = new Size(189, 13);
            lblSearchBy.TabIndex = 2;
            lblSearchBy.Text = GetStringByIndex(3236);
            // 
            // cmbFields
            // 
            cmbFields.BackColor = Color.White;
            cmbFields.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFields.ForeColor = SystemColors.WindowText;
            cmbFields.FormattingEnabled = true;
            cmbFields.Location = new Point(24, 35);
            cmbFields.Name = GetStringByIndex(3324);
            cmbFields.Size = new Size(308, 21);
            cmbFields.TabIndex = 4;
            cmbFields.SelectedIndexChanged += Handle_FieldComboBoxSelectionChanged;
            // 
            // lblSelField
            // 
            lblSelField.AutoSize = true;
            lblSelField.Location = new Point(21, 19);
            lblSelField.Name = GetStringByIndex(3348);
            lblSelField.Size = new Size(167, 13);
            lblSelField.TabIndex = 5;
            lblSelField.Text = GetStringByIndex(3394);
            // 
            // lblInfo
            // 
            lblInfo.AutoSize = true;
            lblInfo.ForeColor = Color.Red;
            lblInfo.Location = new Point(24, 461);
            lblInfo.Name = GetStringByIndex(3468);
            lblInfo.Size = new Size(0, 13);
            lblInfo.TabIndex = 6;
            // 
            // cboOperator
            // 
            cboOperator.BackColor = Color.White;
            cboOperator.DropDownStyle = ComboBoxStyle.DropDownList;
            cboOperator.Enabled = false;
            cboOperator.ForeColor = SystemColors.WindowText;
            cboOperator.FormattingEnabled = true;
            cboOperator.Location = new Point(24, 87);
            cboOperator.Name = GetStringByIndex(3510);
            cboOperator.Size = new Size(308, 21);
            cboOperator.TabIndex = 7;
            cboOperator.SelectedIndexChanged += Handle_OpComboBoxSelectionChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(21, 71);
            label2.Name = GetStringByIndex(3540);
            label2.Size = new Size(102, 13);
            label2.TabIndex = 8;
            label2.Text = GetStringByIndex(3588);
            // 
            // FormMain
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(347, 517);
            Controls.Add(cboOperator);
            Controls.Add(label2);
            Controls.Add(lblInfo);
            Controls.Add(cmbFields);
            Controls.Add(txtSearch);
            Controls.Add(panelField);
            Controls.Add(panel1);
            Controls.Add(lblSelField);
            Controls.Add(lblSearchBy);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(componentResourceManager.GetObject(GetStringByIndex(3632))));
            MaximizeBox = false;
            Name = GetStringByIndex(3656);
            StartPosition = FormStartPosition.CenterScreen;
            Text = GetStringByIndex(2016);
            Load += Handle_FormLoad;
            Shown += Handle_FormShown;
            panelField.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
