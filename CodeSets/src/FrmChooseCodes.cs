/*
 * Shows a read-only grid of codes from either a dictionary or a DataTable and returns the row the
 * user double-clicks. The constructor chosen fixes _useDict, which decides how the load handler
 * binds the columns and whether a type is read back. Double-clicking copies the current row into
 * Code, Description and Type and sets DialogResult to OK, which closes the dialog when it is shown
 * modally.
 */
namespace CodeSets
{
	#region references
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;

	using HIPAAUtilities;
	#endregion

	public partial class FrmChooseCodes : Form
	{
		private readonly bool _useDict;
		private readonly Dictionary<string, string> _codeSet;
		private readonly DataTable _codeTable;

		public FrmChooseCodes(Dictionary<string, string> codeSet)
			: this()
		{
			_codeSet = codeSet;
			_useDict = true;
		}

		public FrmChooseCodes(DataTable codeSet)
			: this()
		{
			this._codeTable = codeSet;
			this._useDict = false;
		}

		protected FrmChooseCodes()
		{
			InitializeComponent();
			// Only the designer's three columns are shown, each bound by its DataPropertyName.
			this.dgvCodes.AutoGenerateColumns = false;
		}

		private void FrmCodes_Load(object sender, EventArgs e)
		{
			try
			{
				this.dgvCodes.Rows.Clear();
				if (_useDict)
				{
					// Binding a dictionary yields KeyValuePair items, hence the Key and Value
					// property names.
					this.dgvCodes.DataSource = new BindingSource(_codeSet, null);

					this.dgcCode.DataPropertyName = "Key";
					this.dgcDescription.DataPropertyName = "Value";
					this.dgcType.Visible = false;
				}
				else
				{
					this.dgcCode.DataPropertyName = "CODE";
					this.dgcDescription.DataPropertyName = "DESCRIPTION";

					// TYPE is optional in the table; without it the Type column is hidden and Type
					// is read back empty on double-click.
					if (this._codeTable.Columns.Contains("TYPE"))
					{
						this.dgcType.DataPropertyName = "TYPE";
					}
					else
					{
						this.dgcType.Visible = false;
					}
					// Bound after the property names: Mono's grid binds its columns only when the
					// DataSource is set.
					this.dgvCodes.DataSource = _codeTable;
				}
			}
			catch (Exception ex)
			{
				LogUtil.MessageBoxWithException(ex);
			}
		}

        public string Code { get; private set; }
        public string Description { get; private set; }
        public string Type { get; private set; }

        private void DgvCodes_DoubleClick(object sender, EventArgs e)
		{
			try
			{
                if (this.dgvCodes.CurrentRow != null)
                {
                    // Cell indexes follow the designer column order Code, Description, Type; the
                    // unbound Type cell of a table without TYPE gives an empty Type.
                    this.Code = this.dgvCodes.CurrentRow.Cells[0].Value.ToString();
                    this.Description = this.dgvCodes.CurrentRow.Cells[1].Value.ToString();
                    if (!_useDict)
                    {
                        this.Type = Convert.ToString(this.dgvCodes.CurrentRow.Cells[2].Value);
                    }

                    DialogResult = DialogResult.OK;
                }
            }
			catch (Exception ex)
			{
				LogUtil.MessageBoxWithException(ex);
			}
		}
    } //	End of class declaration
} //	End of namespace declaration
