/*
 * Shows one device's recorded readings in a read-only grid under a caption built from the model
 * description and, when present, the serial number. The constructor builds the controls, and Init
 * binds the grid to parameters.RecordDT.DefaultView. Init also hooks VisibleChanged and
 * DataBindingComplete, so column visibility, headers, formats and widths are applied again
 * whenever the grid makes its columns. The CellFormatting handler turns raw Value1/Value2 numbers
 * into one-decimal text, replaces special values with labels, and colours readings against fixed
 * or dynamic alarm limits. SetFilter and ClearFilter change the RowFilter of that same view and
 * rebind, while UpdateParameter swaps the object used by later formatting until a filter call
 * restores the constructor's object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace tempbase2.Controls
{
    public class DataGridViewWithCaption : UserControl
    {
        /// <summary>
        /// Object read by every formatting and visibility decision; UpdateParameter can replace it,
        /// and SetFilter or ClearFilter put the constructor's object back.
        /// </summary>
        private Models.Parameters parameters;
        /// <summary>
        /// Holds the reference given to the constructor; SetFilter and ClearFilter copy it back
        /// into parameters, which undoes any earlier UpdateParameter call.
        /// </summary>
        private Models.Parameters cloneParameters;
        /// <summary>
        /// Pixel widths that visibleChanged also writes as fill weights; under the grid's Fill
        /// sizing mode the weights set each column's share of the width.
        /// </summary>
        private const int COLUMN_ID_WIDTH = 50;
        private const int COLUMN_TIME_WIDTH = 150;
        private const int COLUMN_TEMP_WIDTH = 60;
        private const int COLUMN_HUMI_WIDTH = 60;
        private const int COLUMN_illumination_WIDTH = 50;
        /// <summary>
        /// Grid width Init uses when parameters.Sensor2AlarmAviable is true; otherwise the grid is
        /// made 310 wide.
        /// </summary>
        private const int COLUMNS_WIDTH = 370;
        private DataGridView dgv;
        private Label lblCaption;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before Init, because Init reads and configures the dgv and
        /// lblCaption it creates.
        /// </summary>
        public DataGridViewWithCaption(Models.Parameters p)
        {
            InitializeComponent();
            parameters = p;
            cloneParameters = p;
            Init();
        }

        private void Init()
        {
            // Only the emptiness test trims: a SerialNum of " 12 " with ModelDesc "X" gives "X (
            // 12 )", while an all-blank serial leaves just "X".
            lblCaption.Text = parameters.SerialNum.Trim().Length > 0 ? parameters.ModelDesc + " (" + parameters.SerialNum + ")" : parameters.ModelDesc;
            // Matching the selection colours to the normal ones hides the selection highlight, so
            // a selected row looks like any other row.
            dgv.DefaultCellStyle.SelectionBackColor = dgv.DefaultCellStyle.BackColor;
            dgv.DefaultCellStyle.SelectionForeColor = dgv.DefaultCellStyle.ForeColor;

            // Binding has to come before SetDataGridView, which looks columns up by name and needs
            // the generated columns to exist.
            RefreshDataSource();
            dgv.BackgroundColor = Control.DefaultBackColor;
            dgv.ReadOnly = true;
            dgv.Width = parameters.Sensor2AlarmAviable ? COLUMNS_WIDTH : 310;
            this.SetDataGridView();
            // The same column setup runs each time the grid is shown or hidden.
            this.dgv.VisibleChanged += new EventHandler(this.visibleChanged);
            // The grid makes its columns anew when it is placed on a form or rebound, so captions
            // and widths are applied again.
            this.dgv.DataBindingComplete += (s, e) =>
            {
                this.SetDataGridView();
                this.visibleChanged(s, e);
            };
        }

        /// <summary>
        /// Applies visibility first, then translated headers for Id and Time, the shared date-time
        /// format for Time, and unit-in-parentheses headers in the unit font for the value columns.
        /// </summary>
        private void SetDataGridView()
        {
            SetColumnsVisble();
            dgv.Columns["Id"].HeaderText = Translator._("序号");
            dgv.Columns["Time"].HeaderText = Translator._("时间");
            dgv.Columns["Time"].DefaultCellStyle.Format = Consts.Default.DateTimeFormat;
            // With a unit text of "U" the header reads "(U)".
            dgv.Columns["Value1"].HeaderText = string.Format("({0})", Consts.Public.Sensor1Unit);
            dgv.Columns["Value1"].HeaderCell.Style.Font = Consts.Default.TempUnitFont;
            dgv.Columns["Value2"].HeaderText = string.Format("({0})", Consts.Public.Sensor2Unit);
            dgv.Columns["Value2"].HeaderCell.Style.Font = Consts.Default.TempUnitFont;
            // Illumination gets a header only when the bound table has that column and the device
            // reports illumination.
            if (dgv.Columns["Illumination"] != null && parameters.IlluminationAviable)
            {
                dgv.Columns["Illumination"].HeaderText = string.Format("({0})", Translator._("光照"));
                dgv.Columns["Illumination"].HeaderCell.Style.Font = Consts.Default.TempUnitFont;
            }
        }

        /// <summary>
        /// Hides num, Value3, Value4, Mark, Pause and Stop, which must exist in the bound table.
        /// Illumination and Vibration are touched only when present.
        /// </summary>
        private void SetColumnsVisble()
        {
            dgv.Columns["num"].Visible = false;
            dgv.Columns["Value3"].Visible = false;
            dgv.Columns["Value4"].Visible = false;
            dgv.Columns["Mark"].Visible = false;
            dgv.Columns["Pause"].Visible = false;
            dgv.Columns["Stop"].Visible = false;
            if (dgv.Columns["Illumination"] != null)
            {
                if (parameters.IlluminationAviable)
                {
                    dgv.Columns["Illumination"].Visible = true;
                }
                else
                {
                    dgv.Columns["Illumination"].Visible = false;
                }
            }
            if (dgv.Columns["Vibration"] != null)
            {
                dgv.Columns["Vibration"].Visible = false;
            }
            // For model value 53256, Value2 is hidden when the temperature sensor description
            // equals the translated text. For every other model it is hidden when
            // Sensor2AlarmAviable is false. This method only ever hides Value2.
            if (parameters.ModelValue == 53256)
            {
                if (parameters.SensorTypeTempDesc == Translator._("内置"))
                {
                    dgv.Columns["Value2"].Visible = false;
                }
            }
            else
            {
                if (!parameters.Sensor2AlarmAviable)
                {
                    dgv.Columns["Value2"].Visible = false;
                }
            }
        }

        /// <summary>
        /// Writes each width constant to both Width and FillWeight. Under Fill sizing the weights
        /// set the proportions, so Id 50 and Time 150 make Time three times as wide as Id.
        /// </summary>
        private void visibleChanged(object sender, EventArgs e)
        {
            SetColumnsVisble();
            dgv.Columns["Id"].FillWeight = dgv.Columns["Id"].Width = COLUMN_ID_WIDTH;
            dgv.Columns["Time"].FillWeight = dgv.Columns["Time"].Width = COLUMN_TIME_WIDTH;
            dgv.Columns["Value1"].FillWeight = dgv.Columns["Value1"].Width = COLUMN_TEMP_WIDTH;
            dgv.Columns["Value2"].FillWeight = dgv.Columns["Value2"].Width = COLUMN_HUMI_WIDTH;
            if (dgv.Columns["Illumination"] != null && parameters.IlluminationAviable)
            {
                dgv.Columns["Illumination"].FillWeight = dgv.Columns["Illumination"].Width = COLUMN_illumination_WIDTH;
            }
        }

        /// <summary>
        /// Runs for each cell as it is painted and changes only e.Value and e.CellStyle, never the
        /// bound data. The outer catch leaves a cell with whatever text and style were set before a
        /// failure.
        /// </summary>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // A null value skips all formatting, including the green Mark colour further down.
                if (e.Value == null)
                {
                    return;
                }
                if (dgv.Columns[e.ColumnIndex].Name.Equals("Value1") || dgv.Columns[e.ColumnIndex].Name.Equals("Value2"))
                {
                    // The raw cell value is converted, so 23.456 shows as "23.5"; a non-numeric
                    // value throws to the outer catch.
                    double v = Convert.ToDouble(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    e.Value = v.ToString("F1");
                    bool pause = false;
                    try
                    {
                        // A missing or unconvertible Pause cell counts as not paused.
                        pause = Convert.ToBoolean(dgv.Rows[e.RowIndex].Cells["Pause"].Value);
                    }
                    catch (Exception) { }
                    // Branch order matters: a paused row shows the pause label even when its value
                    // is one of the special numbers tested next.
                    if (pause)
                    {
                        e.Value = Translator._("暂停");
                        e.CellStyle.ForeColor = Color.Gray;
                        e.CellStyle.SelectionForeColor = Color.Gray;
                    }
                    else if (v == -1001d)
                    {
                        // The value -1001 is shown as the translated USB text in gray instead of a
                        // number.
                        e.Value = Translator._("USB");
                        e.CellStyle.ForeColor = Color.Gray;
                        e.CellStyle.SelectionForeColor = Color.Gray;
                    }
                    else if (v == -1002d)
                    {
                        // The value -1002 is shown as a translated label in red.
                        e.Value = Translator._("低电压");
                        e.CellStyle.ForeColor = Color.Red;
                        e.CellStyle.SelectionForeColor = Color.Red;
                    }
                    else if (v == Consts.Default.ErrorValueSoftware)
                    {
                        // A value equal to Consts.Default.ErrorValueSoftware is shown as NC in
                        // red.
                        e.Value = Translator._("NC");
                        e.CellStyle.ForeColor = Color.Red;
                        e.CellStyle.SelectionForeColor = Color.Red;
                    }
                    else
                    {
                        // Limit colouring applies to COMParameters objects or when
                        // AlarmModeTempValue is positive; otherwise an ordinary reading keeps the
                        // default colour.
                        if (parameters is Models.COMParameters || parameters.AlarmModeTempValue>0)
                        {
                            if (dgv.Columns[e.ColumnIndex].Name.Equals("Value1"))
                            {
                                // Dynamic limits replace the fixed ones, and each bound is tested
                                // only if it exists, so a device with only an upper bound never
                                // shows blue.
                                if (parameters.IsSupportDynamicAlarm())
                                {
                                    if (parameters.HasDynamicAlarmTempUpper() && v > parameters.GetDynamicAlarmTempUpper())
                                    {
                                        e.CellStyle.ForeColor = Color.Red;
                                        e.CellStyle.SelectionForeColor = Color.Red;
                                    }
                                    else if (parameters.HasDynamicAlarmTempLower() && v < parameters.GetDynamicAlarmTempLower())
                                    {
                                        e.CellStyle.ForeColor = Color.Blue;
                                        e.CellStyle.SelectionForeColor = Color.Blue;
                                    }
                                }
                                else
                                {
                                    // Fixed limits come from the first array entries. With an
                                    // upper limit of 30 and a lower limit of 10, 30.0 stays
                                    // default, 30.1 turns red and 9.9 turns blue. A value equal to
                                    // a limit is not coloured.
                                    if (v > parameters.UpperLimitTempValue[0])
                                    {
                                        e.CellStyle.ForeColor = Color.Red;
                                        e.CellStyle.SelectionForeColor = Color.Red;
                                    }
                                    else if (v < parameters.LowerLimitTempValue[0])
                                    {
                                        e.CellStyle.ForeColor = Color.Blue;
                                        e.CellStyle.SelectionForeColor = Color.Blue;
                                    }
                                }
                            }
                            else if (dgv.Columns[e.ColumnIndex].Name.Equals("Value2"))
                            {
                                if (parameters.IsSupportDynamicAlarm())
                                {
                                    if (parameters.HasDynamicAlarmHumiUpper() && v > parameters.GetDynamicAlarmHumiUpper())
                                    {
                                        e.CellStyle.ForeColor = Color.Red;
                                        e.CellStyle.SelectionForeColor = Color.Red;
                                    }
                                    else if (parameters.HasDynamicAlarmHumiLower() && v < parameters.GetDynamicAlarmHumiLower())
                                    {
                                        e.CellStyle.ForeColor = Color.Blue;
                                        e.CellStyle.SelectionForeColor = Color.Blue;
                                    }
                                }
                                else
                                {
                                    if (v > parameters.UpperLimitHumiValue[0])
                                    {
                                        e.CellStyle.ForeColor = Color.Red;
                                        e.CellStyle.SelectionForeColor = Color.Red;
                                    }
                                    else if (v < parameters.LowerLimitHumiValue[0])
                                    {
                                        e.CellStyle.ForeColor = Color.Blue;
                                        e.CellStyle.SelectionForeColor = Color.Blue;
                                    }
                                }
                            }
                        }
                    }
                }
                // Shows the illumination symbol only when the number prints as "1" (1 or 1.0); any
                // other number shows blank. Both cases use red text.
                if (dgv.Columns[e.ColumnIndex].Name.Equals("Illumination"))
                {
                    if (Convert.ToDouble(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).ToString() == "1")
                    {
                        e.Value = Consts.Default.illuminationSymbol;
                    }
                    else
                    {
                        e.Value = string.Empty;
                    }
                    e.CellStyle.ForeColor = Color.Red;
                    e.CellStyle.SelectionForeColor = Color.Red;
                }

                // Mark colouring runs for every column and overrides the colours chosen above with
                // green, unless parameters.StopTimeAvailable is true.
                bool mark = false;
                try
                {
                    mark = Convert.ToBoolean(dgv.Rows[e.RowIndex].Cells["Mark"].Value);
                    mark &= !parameters.StopTimeAvailable;
                }
                catch (Exception)
                {
                    // A missing or unconvertible Mark cell ends formatting and keeps the colours
                    // already set.
                    return;
                }
                if (mark)
                {
                    e.CellStyle.ForeColor = Color.Green;
                    e.CellStyle.SelectionForeColor = Color.Green;
                }

            }
            catch (Exception) { }
        }

        /// <summary>
        /// A malformed filter expression throws from the RowFilter setter to the caller, before the
        /// grid is rebound.
        /// </summary>
        public void SetFilter(string filter)
        {
            // The filter is a DataView filter expression and is set on the default view of the
            // object given to the constructor, so a wider filter is not applied to an earlier result.
            parameters = cloneParameters;
            parameters.RecordDT.DefaultView.RowFilter = filter;
            RefreshDataSource();
        }

        /// <summary>
        /// An empty RowFilter shows every row of the table again.
        /// </summary>
        public void ClearFilter()
        {
            parameters = cloneParameters;
            parameters.RecordDT.DefaultView.RowFilter = "";
            RefreshDataSource();
        }

        /// <summary>
        /// Only swaps the object that formatting and visibility read; it does not rebind the grid.
        /// </summary>
        public void UpdateParameter(Models.Parameters p)
        {
            this.parameters = p;
        }

        /// <summary>
        /// Binds to the DefaultView rather than the table itself, so the RowFilter set by SetFilter
        /// limits the rows shown.
        /// </summary>
        private void RefreshDataSource()
        {
            dgv.DataSource = parameters.RecordDT.DefaultView;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the caption at the top and places the grid below it. Users cannot add, delete or
        /// resize rows or columns. Fill sizing with vertical-only scroll bars makes the columns
        /// share the grid width, and the CellFormatting handler is attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv = new DataGridView();
            this.lblCaption = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
            this.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Location = new Point(3, 19);
            this.dgv.Margin = new Padding(3, 4, 3, 4);
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.ScrollBars = ScrollBars.Vertical;
            this.dgv.Size = new Size(280, 188);
            this.dgv.TabIndex = 0;
            this.dgv.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.lblCaption.Dock = DockStyle.Top;
            this.lblCaption.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.Location = new Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(286, 15);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "label1";
            this.lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.dgv);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "DataGridViewWithCaption";
            this.Size = new Size(286, 210);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
