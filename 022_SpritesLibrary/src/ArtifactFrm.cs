/*
 * Builds a dialog that edits one artifact's property values. Each entry in data is paired by index
 * with a row of factoryElmProps, whose Type column picks the editor control. An optional DataGrid
 * bound to aggDt edits a table of extra properties, with its columns built from the rows of
 * aggProps. The constructor snapshots data, addSuitableControls creates the editors, and setLayout
 * places them beside labels and sizes the form. On OK, getValuesFromControls writes the editors
 * back into data in the same index order and checks the grid's first-column names; when
 * checkBeforeColse is set, the first value must also pass checkName before the form closes. Cancel
 * puts the snapshot back into data, which callers read after the dialog closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using FactoriesCommon;
using SpritesLibrary.Helper;
using SpritesLibrary;
using System.Collections.Generic;
using SpritesLibrary.DrawingSurfaceControl;

namespace SpritesLibrary
{
	/// <summary>
	/// Summary description for ArtifactFrm.
	/// </summary>
	public class ArtifactFrm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Button Cancel_button;
        private Button OK_Button;
        /// <summary>
        /// Receives the original value of every String property, in the order those properties
        /// appear in data. It is filled while the editors are built and not changed afterwards in
        /// this class.
        /// </summary>
        public System.Collections.ArrayList FactoriStringprops = new ArrayList();
        /// <summary>
        /// Property values, one for each row of factoryElmProps at the same index. Editors are
        /// seeded from it, and OK writes the edited values back into it, so callers read their
        /// results from here.
        /// </summary>
        public ArrayList data;
        /// <summary>
        /// Describes each property. Column 0 is the label text, and the Type, Size and Class
        /// columns drive the editor choice, the layout and the image kind. It needs at least
        /// data.Count rows, because data and this table are walked with the same index.
        /// </summary>
        public DataTable factoryElmProps;
        /// <summary>
        /// Optional table shown in the grid. When it is null, no grid is built and no grid name
        /// checks run.
        /// </summary>
        public DataTable aggDt;
        /// <summary>
        /// Holds one row per grid column; its Type, Field Name and Size values build the column
        /// styles.
        /// </summary>
        public DataTable aggProps;
        /// <summary>
        /// Editors in the same order as data, with the grid, if there is one, appended last.
        /// getValuesFromControls and setLayout both depend on this index alignment.
        /// </summary>
        private ArrayList artifactControls = new ArrayList();
        DrawingSurfaceControl.SpriteTreeView treeView;
        /// <summary>
        /// Grid cell that was current before the latest move; dg_CurrentCellChanged uses it to
        /// validate the cell being left.
        /// </summary>
        int oldRow = 0;
        int oldCol = 0;
        DataGrid dataGrid;
        /// <summary>
        /// Copy of the list taken in the constructor and used to restore values on Cancel or after
        /// a failed name check. getValuesFromControls replaces entries rather than changing them in
        /// place, so the copy keeps the original objects.
        /// </summary>
        private ArrayList unmodifiedData;
        /// <summary>
        /// Set by the caller when uniqueness checks are wanted; checkNameUniqueness skips the check
        /// while this is null.
        /// </summary>
        public ArtifactSpriteData artifactData;
        /// <summary>
        /// When true, OK also requires the first value in data to pass checkName.
        /// </summary>
        public bool checkBeforeColse;

        /// <summary>
        /// All fields must be assigned before addSuitableControls runs, since that method reads
        /// data, factoryElmProps, aggDt, aggProps and treeView.
        /// </summary>
        public ArtifactFrm(ArrayList d,DataTable dt,DataTable aggDt,DataTable agg, SpriteTreeView stv)
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			data = d;
			factoryElmProps = dt;
			this.aggDt = aggDt;
			aggProps = agg;
            treeView = stv;
            // The snapshot is taken before any editing, so Cancel can hand back the values exactly
            // as they arrived.
            unmodifiedData = (ArrayList)data.Clone();
			addSuitableControls();
		}

        /// <summary>
        /// Creates one editor per value, chosen by the Type of the matching factoryElmProps row and
        /// seeded from that value. It then appends the grid when aggDt is set and finishes with
        /// setLayout. Every Type used in factoryElmProps needs a case here: a Type without one adds
        /// no control, and every later control would then sit one index away from its value.
        /// </summary>
        private void addSuitableControls()
        {
            // Starting from an empty list keeps control indexes aligned with data from 0.
            artifactControls.Clear();
            for (int i = 0; i < data.Count; i++)
            {
                Object obj = data[i];//array to contain the respective property
                // The row at index i describes data[i].
                String type = factoryElmProps.Rows[i]["Type"].ToString();
                switch (type)
                {
                    case "String":
                        {
                            TextBox stringTB = new TextBox();
                            artifactControls.Add(stringTB); 
                            stringTB.Text = obj.ToString();
                            // Also records the original string in FactoriStringprops.
                            FactoriStringprops.Add(obj);
                            break;
                        }
                    case "bit":
                    case "Bit":
                        {
                            CheckBox boolCB = new CheckBox();
                            artifactControls.Add(boolCB);
                            // Any value that is not a boxed bool, null included, leaves the box
                            // unchecked.
                            try
                            {
                                boolCB.Checked = (bool)obj;
                            }
                            catch (Exception)
                            {
                                boolCB.Checked = false;
                            }
                            break;
                        }
                    case "Integer":
                        {
                            TextBox intTB = new TextBox();
                            artifactControls.Add(intTB);
                            intTB.Text = obj.ToString();
                            break;
                        }
                    case "BigInteger":
                        {
                            TextBox intTB = new TextBox();
                            artifactControls.Add(intTB);
                            intTB.Text = obj.ToString();
                            break;
                        }
                    case "SmallInteger":
                        {
                            TextBox intTB = new TextBox();
                            artifactControls.Add(intTB);
                            intTB.Text = obj.ToString();
                            break;
                        }
                    // A value that is not a DateTime, null included, falls back to the current
                    // time. Pressing OK then stores that time, because getValuesFromControls reads
                    // the picker's Value.
                    case "DateTime":
                        {
                            DateTimePicker dateTime = new DateTimePicker();
                            dateTime.Format = DateTimePickerFormat.Custom;
                            dateTime.CustomFormat = "dd/MM/yyyy HH:mm:ss tt";
                            artifactControls.Add(dateTime);
                            try
                            {
                                dateTime.Value = (DateTime)obj;

                            }
                            catch (Exception)
                            {
                                dateTime.Value = DateTime.Now;
                            }
                            break;
                        }
                    case "Date":
                        {
                            DateTimePicker dateTime = new DateTimePicker();
                            artifactControls.Add(dateTime);
                            dateTime.CustomFormat = "dd/MM/yyyy";
                            try
                            {
                                dateTime.Value = (DateTime)obj;
                            }
                            catch (Exception)
                            {
                                dateTime.Value = DateTime.Now;
                            }
                            break;
                        }
                    case "Time":
                        {
                            DateTimePicker time = new DateTimePicker();
                            artifactControls.Add(time);
                            time.Format = DateTimePickerFormat.Custom;
                            time.ShowUpDown = true;
                            time.CustomFormat = "HH:mm:ss tt";
                            try
                            {
                                time.Value = (DateTime)obj;
                            }
                            catch (Exception)
                            {
                                time.Value = DateTime.Now;
                            }
                            break;
                        }
                    case "Float":
                        {
                            TextBox floatTB = new TextBox();
                            artifactControls.Add(floatTB);
                            floatTB.Text = obj.ToString();
                            break;
                        }
                    // Class tells the selector which kind of image to offer. For a null value,
                    // continue skips to the next property; the empty selector stays in the list,
                    // so the indexes stay aligned.
                    case "Image":
                        {
                            ImageSelector imageIS = new ImageSelector();
                            imageIS.ImageType = factoryElmProps.Rows[i]["Class"].ToString();
                            artifactControls.Add(imageIS);
                            if (obj == null)
                                continue;
                            imageIS.image = obj.ToString();
                            break;
                        }
                    case "Color":
                        {
                            ColorSelector colorCS = new ColorSelector();
                            artifactControls.Add(colorCS);
                            // Black is set first, so a null value, which skips the rest of the
                            // case, still shows black. A value that is not a Color also ends up as
                            // black, and OK then stores black.
                            colorCS.color = Color.Black;
                            if (obj == null)
                                continue;
                            try
                            {
                                colorCS.color = (Color)obj;
                            }
                            catch (Exception)
                            {
                                colorCS.color = Color.Black;
                            }
                            break;
                        }
                    case "FolderPath":
                        {
                            FolderPathSelector folders = new FolderPathSelector();
                            artifactControls.Add(folders);
                            if (obj == null)
                                continue;
                                // A non-null value must be a string, because the direct cast
                                // throws otherwise.
                                folders.folder = (string)obj;
                                break;
                        }
                    case "Media":
                        {
                            ImageSelector imageIS = new ImageSelector();
                            imageIS.ImageType = factoryElmProps.Rows[i]["Class"].ToString();
                            artifactControls.Add(imageIS);
                            if (obj == null)
                                continue;
                            imageIS.image = obj.ToString();
                            break;
                        }
                    // The Size column holds the choices separated by semicolons; for example,
                    // "A;B;C" gives three items with A selected. The stored value is a string
                    // array whose first element names the choice, the same shape
                    // getValuesFromControls writes back.
                    case "Enum":
                        {
                            ComboBox enumCB = new ComboBox();
                            enumCB.DropDownStyle = ComboBoxStyle.DropDownList;
                            artifactControls.Add(enumCB);
                            // When Size holds exactly this list, the row in the shared
                            // factoryElmProps table is replaced with the longer list, so every
                            // later reader of that row sees the change.
                            if (factoryElmProps.Rows[i]["Size"].ToString().Equals("String;bit;Integer;BigInteger;SmallInteger;Float;DateTime;Date;Time;Image;Color;Enum;FolderPath"))
                            {
                                factoryElmProps.Rows[i]["Size"] ="String;bit;Integer;BigInteger;SmallInteger;Float;DateTime;Date;Time;Image;Media;Color;Enum;FolderPath;DiagramLink";
                            }
                            String[] types = factoryElmProps.Rows[i]["Size"].ToString().Split(';');
                            foreach (String t in types)
                            {
                                enumCB.Items.Add(t);
                                enumCB.SelectedIndex = 0;
                            }
                            try
                            {
                                // A value that is not a string array, or an empty array, drops to
                                // the catch.
                                enumCB.Text = ((String[])obj)[0];
                            }
                            catch (Exception)
                            {
                                enumCB.Text = "";
                            }
                            break;
                        }
                    // Offers None plus the name of every sprite that treeView returns for Files.
                    // The stored name is selected only if it is still among those items; otherwise
                    // None stays selected, and OK writes None back.
                    case "DiagramLink":
                        {
                            ComboBox enumCB = new ComboBox();
                            enumCB.DropDownStyle = ComboBoxStyle.DropDownList;
                            artifactControls.Add(enumCB);
                            enumCB.Items.Add("None");
                            foreach (Sprite sprite in treeView.getAllArtifacts("Files"))
                            {
                                enumCB.Items.Add(sprite.Name);
                            }
                            enumCB.SelectedIndex = 0;
                            if (enumCB.Items.Contains(obj))
                            {
                                enumCB.Text = (string)obj;
                            }
                            break;
                        }
                }
            }
            // The table style's MappingName is taken from aggDt.TableName, so the name is set to
            // Properties before the style is built. The grid uses a style only when its mapping
            // name matches the bound table's name.
            if (aggDt != null)
            {
                aggDt.TableName = "Properties";
                DataGrid dg = new DataGrid();
                dg.TableStyles.Clear();
                dg.TableStyles.Add(addSuitableGridControls());
                // Property names in the first column are validated as the user moves between
                // cells.
                dg.CurrentCellChanged += new System.EventHandler(dg_CurrentCellChanged);
                dg.Width = 400;
                dg.Height = 150;
                dg.DataSource = aggDt;
                artifactControls.Add(dg);
                // Kept for getValuesFromControls and for the cell-change handler.
                dataGrid = dg;
            }
            setLayout();
        }

        private void ConstructDataGrid(DataGrid dg)
        {
            dg.TableStyles.Add(addSuitableGridControls());
        }

        /// <summary>
        /// Stacks a label and its editor for each row from the top left, growing the form's width
        /// and height, then sizes the form. counter walks artifactControls and the factoryElmProps
        /// rows together. Each ordinary row adds its control height plus 15 to both yPoint and
        /// height; for example, three plain rows give a height of 115 + 3 × 35 = 220.
        /// </summary>
        private void setLayout()
        {
            int xPoint = 15, yPoint = 15;
            System.Drawing.Size labelSize = new System.Drawing.Size(150, 20);
            int width = labelSize.Width + 230;
            int height = 115;
            int counter = 0;
            foreach (Control control in artifactControls)
            {
                // counter reaches the row count only at the grid, because the grid is appended
                // after the per-property editors. It gets the label Props.
                if (aggDt != null && counter == factoryElmProps.Rows.Count)
                {
                    Label label = new Label();
                    label.Text = "Props";
                    label.Location = new Point(xPoint, yPoint);
                    Controls.Add(label);
                    xPoint = xPoint + label.Size.Width + 15;
                    control.Location = new Point(xPoint, yPoint);
                    Controls.Add(control);
                    // The grid is 150 high, so adding 165 leaves a 15-pixel gap. Width grows by
                    // 215 to fit the grid's 400-pixel width beside the label.
                    yPoint = yPoint + 165;
                    height = height + 165; ;
                    width = width + 215;
                    xPoint = 15;
                }
                else
                {
                    Label label = new Label();
                    // The label text is taken from column 0 of the property's row.
                    label.Text = factoryElmProps.Rows[counter][0].ToString();
                    label.Location = new Point(xPoint, yPoint);
                    Controls.Add(label);
                    xPoint = xPoint + label.Size.Width + 15;
                    control.Location = new Point(xPoint, yPoint);
                    Controls.Add(control);
                    // Because of the short-circuit, Size is parsed as an integer only for String
                    // rows; a String row whose Size is not numeric throws here. Strings with a
                    // Size over 50 get a multiline box whose height comes from
                    // CalculateStringControlHieght.
                    if ((factoryElmProps.Rows[counter]["Type"].ToString() == "String") && (Convert.ToInt32(factoryElmProps.Rows[counter]["Size"].ToString()) > 50))
                    {
                        yPoint = (yPoint + CalculateStringControlHieght(Convert.ToInt32(factoryElmProps.Rows[counter]["Size"].ToString())) +15);
                        height = (height + CalculateStringControlHieght(Convert.ToInt32(factoryElmProps.Rows[counter]["Size"].ToString())) + 15);
                        // labelSize keeps its width of 150, so the width calculation below is
                        // unaffected by this line.
                        labelSize = new System.Drawing.Size(150, CalculateStringControlHieght(Convert.ToInt32(factoryElmProps.Rows[counter]["Size"].ToString())));
                        ((TextBox)control).Multiline = true;
                        ((TextBox)control).ScrollBars = ScrollBars.Vertical;
                        control.Height = CalculateStringControlHieght(Convert.ToInt32(factoryElmProps.Rows[counter]["Size"].ToString()));
                        control.Width = 128;
                    }
                    else
                    {
                        // Every other control advances by the fixed 20-pixel height from
                        // getSutableSize plus a 15-pixel gap.
                        yPoint = yPoint + getSutableSize(control).Height + 15;
                        height = height + getSutableSize(control).Height+15;
                        // Media, Image and FolderPath selectors keep their own width; all other
                        // editors are set to 128.
                        if ((factoryElmProps.Rows[counter]["Type"].ToString() != "Media")
                            && (factoryElmProps.Rows[counter]["Type"].ToString() != "Image") && (factoryElmProps.Rows[counter]["Type"].ToString() != "FolderPath"))
                        {
                            control.Width = 128; ;
                        }
                    }
                    // getSutableSize reports a width of 200, so only controls wider than 200 widen
                    // the form, to 150 + control width + 30.
                    if (control.Width > getSutableSize(control).Width)
                    {
                        width = labelSize.Width + control.Width + 30;
                    }
                    xPoint = 15;
                }
                counter++;
            }
            Width = width;
            // Height is capped at 450. AutoScroll, set in InitializeComponent, lets the remaining
            // rows scroll into view.
            if (height > 450)
            {
                Height = 450;
            }
            else
            {
                Height = height;
            }
            Refresh();
        }

        /// <summary>
        /// Allows 20 pixels per started block of 20 characters, capped at 192. For a size of 100,
        /// ceil(100/20.0) is 5, giving 100. For 51, ceil(2.55) is 3, giving 60. For 300, 15 × 20 =
        /// 300 exceeds 192, so the result is 192.
        /// </summary>
        private int CalculateStringControlHieght(long stringSize)
        {
            int labelHeight = Convert.ToInt32(Math.Ceiling(stringSize / 20.0));
            if ((labelHeight*20) > 192)
                return 192;
            return labelHeight*20;
        }
   
        /// <summary>
        /// Returns 200 by 20 whatever control is passed in.
        /// </summary>
        private Size getSutableSize(Control control)
        {
            return new Size(200, 20);
        }

		/// <summary>
		/// Copies every editor's contents back into data by index, using the same Type switch as
		/// addSuitableControls. It then rejects the dialog if any grid row's first column is Name.
		/// It returns false only in that grid case, but data has already been overwritten by then;
		/// the snapshot is what Cancel restores.
		/// </summary>
		private bool getValuesFromControls()
		{
            for (int i = 0; i < data.Count; i++)
			{
                String type = factoryElmProps.Rows[i]["Type"].ToString();
                switch (type)
                {
                    case "String":
                        {
                            data[i] = ((TextBox)artifactControls[i]).Text;
                            break;
                        }
                    case "Bit":
                    case "bit":
                        {
                            data[i] =((CheckBox)artifactControls[i]).Checked;
                            break;
                        }
                    case "Integer":
                        {
                            // Text that does not convert, such as empty or non-numeric input,
                            // leaves the previous value in data without showing a message.
                            try
                            {
                                data[i] = Convert.ToInt32(((TextBox)artifactControls[i]).Text);

                            }
                            catch (Exception)
                            {
                                //nothing
                            }
                            break;
                        }
                    case "BigInteger":
                        {
                            try
                            {
                                // Uses the Int64 range; for example, 3000000000 is accepted here
                                // but would fail the Int32 conversion used for Integer.
                                data[i] = Convert.ToInt64(((TextBox)artifactControls[i]).Text);

                            }
                            catch (Exception)
                            {
                                //nothing
                            }
                            break;
                        }
                    case "SmallInteger":
                        {
                            try
                            {
                                // Parsed as Int32, the same as Integer, so no narrower range is
                                // enforced.
                                data[i] = Convert.ToInt32(((TextBox)artifactControls[i]).Text);
                            }
                            catch (Exception)
                            {
                                //nothing
                            }
                            break;
                        }
                    case "DateTime":
                        {
                            data[i] = ((DateTimePicker)artifactControls[i]).Value;
                            break;
                        }
                    case "Date":
                        {
                            data[i] = ((DateTimePicker)artifactControls[i]).Value;
                            break;
                        }
                    case "Time":
                        {
                            data[i] = ((DateTimePicker)artifactControls[i]).Value;
                            break;
                        }
                    case "Float":
                        {
                            try
                            {
                                data[i] = Convert.ToDouble(((TextBox)artifactControls[i]).Text);
                            }
                            catch (Exception)
                            {
                                //nothing
                            }
                            break;
                        }
                    case "Image":
                        {
                            data[i] = ((ImageSelector)artifactControls[i]).image;
                            break;
                        }
                    case "Color":
                        {
                            data[i] = ((ColorSelector)artifactControls[i]).color;
                            break;
                        }
                    case "Enum":
                        {
                            // Stored as a one-element array, the shape addSuitableControls reads
                            // back.
                            String[] stringValue = new String[1];
                            stringValue[0] = ((ComboBox)artifactControls[i]).Text;
                            data[i] = stringValue;
                            break;
                        }
                    case "FolderPath":
                        {
                            data[i] = ((FolderPathSelector)artifactControls[i]).folder;
                            break;
                        }
                    case "Media":
                        {
                            data[i] = ((ImageSelector)artifactControls[i]).image;
                            break;
                        }
                    case "DiagramLink":
                        {
                            data[i] = ((ComboBox)artifactControls[i]).Text;
                            break;
                        }
                }
            }
            if (aggDt != null)
            {
                // Walks the rows of the bound table; dataGrid[i, 0] reads the first shown column
                // of row i.
                for (int i = 0; i < ((DataTable)dataGrid.DataSource).Rows.Count; i++)
                {
                    // The comparison is exact and case-sensitive, and unlike
                    // dg_CurrentCellChanged, it does not trim surrounding spaces.
                    if (dataGrid[i, 0].ToString() == "Name")
                    {
                        MessageBox.Show("\"Name\" is a default field and cannot be used in a property name");
                        return false;
                    }
                }
            }
			return true;
		}

       
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtifactFrm));
            this.Cancel_button = new System.Windows.Forms.Button();
            this.OK_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Cancel_button
            // 
            this.Cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_button.Location = new System.Drawing.Point(232, 27);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(80, 32);
            this.Cancel_button.TabIndex = 5;
            this.Cancel_button.Text = "Cancel";
            this.Cancel_button.Click += new System.EventHandler(this.CANCEL_Button_Click);
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.OK_Button.Location = new System.Drawing.Point(112, 27);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(80, 32);
            this.OK_Button.TabIndex = 4;
            this.OK_Button.Text = "OK";
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // ArtifactFrm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(0, 60);
            this.ClientSize = new System.Drawing.Size(424, 81);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.OK_Button);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ArtifactFrm";
            this.Text = "ArtifactFrm";
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Puts the snapshot back into data, discarding any values an earlier OK attempt wrote, and
		/// closes the form.
		/// </summary>
		private void CANCEL_Button_Click(object sender, System.EventArgs e)
		{
            data = unmodifiedData;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
		}

		/// <summary>
		/// Closes the form only when getValuesFromControls succeeds and, if checkBeforeColse is
		/// set, the first value passes checkName; otherwise the dialog stays open.
		/// </summary>
		private void OK_Button_Click(object sender, System.EventArgs e)
        {
            if (getValuesFromControls())
            {
                // data[0] is treated as the artifact's name.
                if (checkBeforeColse && !checkName(data[0].ToString()))
                {
                    MessageBox.Show("The Name " + data[0].ToString() + " is Illegal or has been used.", "Form Name Problem", MessageBoxButtons.OK);
                    // Only the name is reverted; other edits stay in data and in the controls. The
                    // cast below expects the first editor to be a TextBox, so the first property
                    // must be of type String.
                    data[0] = unmodifiedData[0];
                    ((TextBox)artifactControls[0]).Text = data[0].ToString();
                    return;
                }
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
		}

        /// <summary>
        /// Builds the grid's table style with one column style per aggProps row, keyed by its Field
        /// Name, which must match a column of aggDt. Only the capitalised Bit type matches the bool
        /// column here. A Type with no case gets no column style.
        /// </summary>
        private DataGridTableStyle addSuitableGridControls()
        {
            DataGridTableStyle tableStyle = new DataGridTableStyle();

            // This must equal the bound table's name for the grid to use the style;
            // addSuitableControls sets that name to Properties first.
            tableStyle.MappingName = aggDt.TableName;
            tableStyle.ForeColor = Color.Black;
            tableStyle.GridLineColor = Color.DarkGray;
            // Color.FromName with the system color name Control gives the standard control face
            // color.
            tableStyle.HeaderBackColor = Color.FromName("Control");
            tableStyle.HeaderForeColor = Color.Black;
            tableStyle.LinkColor = Color.DarkGray;
            tableStyle.SelectionBackColor = Color.DarkSeaGreen;
            tableStyle.SelectionForeColor = Color.Black;
            tableStyle.PreferredRowHeight = 23;
            tableStyle.PreferredColumnWidth = 80;
            tableStyle.AllowSorting = false;
            foreach(DataRow dr in aggProps.Rows) 
            {
                String Type = dr["Type"].ToString();
                switch (Type)
                {
                    case "String":
                        {
                            DataGridTextBoxColumn textColumnStyle = new DataGridTextBoxColumn();
                            textColumnStyle.HeaderText = dr["Field Name"].ToString();
                            textColumnStyle.MappingName = dr["Field Name"].ToString();
                            tableStyle.GridColumnStyles.Add(textColumnStyle);
                            break;
                        }
                    case "Bit":
                        {
                            DataGridBoolColumn boolColumnStyle = new DataGridBoolColumn();
                            boolColumnStyle.HeaderText = dr["Field Name"].ToString();
                            boolColumnStyle.MappingName = dr["Field Name"].ToString();
                            tableStyle.GridColumnStyles.Add(boolColumnStyle);
                            break;
                        }
                    case "Integer":
                        {
                            DataGridTextBoxColumn intColumnStyle = new DataGridTextBoxColumn();
                            intColumnStyle.HeaderText = dr["Field Name"].ToString();
                            intColumnStyle.MappingName = dr["Field Name"].ToString();
                            tableStyle.GridColumnStyles.Add(intColumnStyle);
                            break;
                        }
                    case "BigInteger":
                        {
                            DataGridTextBoxColumn biginteger = new DataGridTextBoxColumn();
                            biginteger.HeaderText = dr["Field Name"].ToString();
                            biginteger.MappingName = dr["Field Name"].ToString();
                            tableStyle.GridColumnStyles.Add(biginteger);
                            break;
                        }
                    case "SmallInteger":
                        {
                            DataGridTextBoxColumn littleinteger = new DataGridTextBoxColumn();
                            littleinteger.HeaderText = dr["Field Name"].ToString();
                            littleinteger.MappingName = dr["Field Name"].ToString();
                            tableStyle.GridColumnStyles.Add(littleinteger);
                            break;
                        }
                    case "DateTime":
                        {
                            DataGridTimePickerColumn dateTimeColumnStyle = new DataGridTimePickerColumn();
                            dateTimeColumnStyle.HeaderText = dr["Field Name"].ToString();
                            dateTimeColumnStyle.MappingName = dr["Field Name"].ToString();
                            dateTimeColumnStyle.Width = 100;
                            tableStyle.GridColumnStyles.Add(dateTimeColumnStyle);
                            break;
                        }
                    case "Date":
                        {
                            DataGridTimePickerColumn dateTimeColumnStyle = new DataGridTimePickerColumn();
                            dateTimeColumnStyle.HeaderText = dr["Field Name"].ToString();
                            dateTimeColumnStyle.MappingName = dr["Field Name"].ToString();
                            dateTimeColumnStyle.Width = 100;
                            tableStyle.GridColumnStyles.Add(dateTimeColumnStyle);
                            break;
                        }
                    case "Time":
                        {
                            DataGridTimePickerColumn dateTimeColumnStyle = new DataGridTimePickerColumn();
                            dateTimeColumnStyle.HeaderText = dr["Field Name"].ToString();
                            dateTimeColumnStyle.MappingName = dr["Field Name"].ToString();
                            dateTimeColumnStyle.Width = 100;
                            tableStyle.GridColumnStyles.Add(dateTimeColumnStyle);
                            break;
                        }
                    case "Float":
                        {
                            DataGridTextBoxColumn floatColumnStyle = new DataGridTextBoxColumn();
                            floatColumnStyle.HeaderText = dr["Field Name"].ToString();
                            floatColumnStyle.MappingName = dr["Field Name"].ToString();
                            tableStyle.GridColumnStyles.Add(floatColumnStyle);
                            break;
                        }
                    case "Image":
                        {
                            DataGridImageColumn imageColumnStyle = new DataGridImageColumn();
                            imageColumnStyle.HeaderText = dr["Field Name"].ToString();
                            imageColumnStyle.MappingName = dr["Field Name"].ToString();
                            tableStyle.GridColumnStyles.Add(imageColumnStyle);
                            break;
                        }
                    case "Color":
                        {
                            DataGridColorColumn colorColumnStyle = new DataGridColorColumn();
                            colorColumnStyle.HeaderText = dr["Field Name"].ToString();
                            colorColumnStyle.MappingName = dr["Field Name"].ToString();
                            tableStyle.GridColumnStyles.Add(colorColumnStyle);
                            break;
                        }
                    case "Enum":
                        {
                            ComboBoxColumn enumColumnStyle = new ComboBoxColumn();
                            enumColumnStyle.HeaderText = dr["Field Name"].ToString();
                            enumColumnStyle.MappingName = dr["Field Name"].ToString();

                            // The choices come from the semicolon-separated Size column, as they
                            // do for the Enum editors above.
                            String[] types = dr["Size"].ToString().Split(';');
                            if (dr["Size"].ToString().Equals("String;bit;Integer;BigInteger;SmallInteger;Float;DateTime;Date;Time;image;Color;Enum;FolderPath"))
                            {
                                dr["Size"] = "String;bit;Integer;BigInteger;SmallInteger;Float;DateTime;Date;Time;Image;Color;Enum;FolderPath";
                            }
                            foreach (String t in types)
                            {
                                String itemTypes = t;
                                enumColumnStyle.combo.Items.Add(itemTypes);
                                enumColumnStyle.combo.SelectedIndex = 0;
                            }
                            tableStyle.GridColumnStyles.Add(enumColumnStyle);
                            break;
                        }
                    case "FolderPath":
                        {
                            DataGridFolderPathColumn folderColumnStyle = new DataGridFolderPathColumn();
                            folderColumnStyle.HeaderText = dr["Field Name"].ToString();
                            folderColumnStyle.MappingName = dr["Field Name"].ToString();
                            tableStyle.GridColumnStyles.Add(folderColumnStyle);
                            break;
                        }
                    case "Media":
                        {
                            DataGridImageColumn folderColumnStyle = new DataGridImageColumn();
                            folderColumnStyle.HeaderText = dr["Field Name"].ToString();
                            folderColumnStyle.MappingName = dr["Field Name"].ToString();
                            tableStyle.GridColumnStyles.Add(folderColumnStyle);
                            break;
                        }
                    case "DiagramLink":
                        {
                            ComboBoxColumn enumColumnStyle = new ComboBoxColumn();
                            enumColumnStyle.HeaderText = dr["Field Name"].ToString();
                            enumColumnStyle.MappingName = dr["Field Name"].ToString();
                            enumColumnStyle.combo.Items.Add("None");
                            // Offers None plus every sprite name that treeView returns for Files,
                            // matching the DiagramLink editor.
                            foreach (Sprite sprite in treeView.getAllArtifacts("Files"))
                            {
                                enumColumnStyle.combo.Items.Add(sprite.Name);
                            }
                            enumColumnStyle.combo.SelectedIndex = 0;
                            tableStyle.GridColumnStyles.Add(enumColumnStyle);
                            break;
                        }

                }
            }
            return tableStyle;
        }

        /// <summary>
        /// Validates the cell just left: if it was in the first column and held Name or only
        /// blanks, a message is shown and the first-column cell of that row becomes current again.
        /// oldRow and oldCol then record the new current cell. Setting CurrentCell raises this
        /// event again, but on that pass the current cell equals the stored one, so no second
        /// message appears.
        /// </summary>
        private void dg_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A stored row at or past the table's row count, such as the empty new-row line,
                // is not checked.
                if (oldRow < ((DataTable)dataGrid.DataSource).Rows.Count)
                {
                    String cellString = dataGrid[oldRow, oldCol].ToString();
                    // Because of the Trim, a name made only of spaces counts as blank; a DBNull
                    // cell also becomes an empty string through ToString.
                    if ((cellString.Trim() == "Name") || (cellString.Trim().Equals("")))
                    {
                        if (!(oldRow == dataGrid.CurrentCell.RowNumber) || (!(oldCol == dataGrid.CurrentCell.ColumnNumber)))
                        {
                            if (oldCol == 0)
                            {
                                if (cellString.Trim() == "Name")
                                {
                                    MessageBox.Show("\"Name\" is a default field and cannot be used in a property name");
                                }
                                else
                                {
                                    MessageBox.Show("\"" + cellString + "\" " + " cannot be used in a property name");
                                }
                                dataGrid.CurrentCell = new DataGridCell(oldRow, 0);
                            }
                        }
                    }
                    oldRow = dataGrid.CurrentCell.RowNumber;
                    oldCol = dataGrid.CurrentCell.ColumnNumber;
                }
            }
            catch (Exception)
            {
                //nothing
            }
        }

        /// <summary>
        /// Accepts a name only if it is an identifier, is not a reserved word, and no other
        /// artifact of the same type uses it. For example, "Order1" passes the first two tests,
        /// "1Order" fails the first, and "user" fails the second.
        /// </summary>
        public bool checkName(string name)
        {
            if (!isIdentifire(name))
            {
                return false;
            }
            if (isKeyWord(name))
            {
                return false;
            }
            if (!checkNameUniqueness(name))
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Requires an ASCII letter or underscore first, followed only by ASCII letters, digits or
        /// underscores. For example, "_a9" passes, while "9a", "my name" and the empty string fail.
        /// A null name returns true, because all the checks sit inside the null test.
        /// </summary>
        public bool isIdentifire(string name)
        {
            if (null != name)
            {
                char[] charArr = name.ToCharArray();
                if (charArr.Length == 0)
                {
                    return false;
                }
                if (!isAlpha(charArr[0]))
                {
                    return false;
                }
                for (int i = 1; i < charArr.Length; i++)
                {
                    char ch = charArr[i];
                    if (!(isNumber(ch) || isAlpha(ch)))
                    {
                        return false;
                    }
                }

            }
            return true;
        }

        public bool isNumber(char c)
        {
            if ((c >= '0') && (c <= '9'))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Only ASCII letters and the underscore count; accented and other non-ASCII letters return
        /// false.
        /// </summary>
        public bool isAlpha(char c)
        {
            if ((c >= 'a') && (c <= 'z'))
            {
                return true;
            }
            if ((c >= 'A') && (c <= 'Z'))
            {
                return true;
            }
            if (c == '_')
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares case-insensitively through ToUpper, so "date" or "id" also match. A null name
        /// returns false.
        /// </summary>
        public bool isKeyWord(string name)
        {
            if (null != name)
            {
                String[] KeyWords = new String[] {"ID", "Identity", "Table", "الرقم", "Date", "Time","DetailXml","No","User" };
                foreach (String keyWord in KeyWords)
                {
                    if (keyWord.ToUpper().Equals(name.ToUpper()))
                    {
                        return true;
                    }
                }

            }
            return false;

        }


        /// <summary>
        /// Searches the artifacts of the same type as artifactData for a case-sensitive name match
        /// and fails only when that match belongs to different artifact data, so the artifact being
        /// edited may keep its own name. It returns true when treeView, artifactData or name is
        /// null.
        /// </summary>
        protected bool checkNameUniqueness(string name)
        {

            if ((null != treeView) && (null != artifactData) && (null != name))
            {
                List<Sprite> sprites = treeView.getAllArtifacts(artifactData.artifact.Type);
                foreach (Sprite sprite in sprites)
                {
                    if (sprite.Name.Equals(name))
                    {
                        // This is an exact type comparison: subclasses of these sprite types, like
                        // any other sprite class, fall through both tests and are not treated as
                        // conflicts.
                        if (sprite.GetType().Equals(typeof(ArtifactSprite)))
                        {
                            if (!((ArtifactSprite)sprite).artifactData.Equals(artifactData)) return false;
                        }
                        else if (sprite.GetType().Equals(typeof(ArtifactAggregatorSprite)))
                        {
                            // For an aggregator sprite, the comparison uses its main sprite's
                            // data.
                            if(!((ArtifactAggregatorSprite)sprite).mainsprite.artifactData.Equals(artifactData)) return false;
                        }
                    }
                }
            }
                return true;
        }

    }
}
