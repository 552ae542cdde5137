using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpritesLibrary
{
	/// <summary>
	/// Property editor of ArtifactFrm for an Image or Media property: the path of the file, typed
	/// or picked with "...". ImageType (the property's Class) names the file extension offered,
	/// when it is one.
	/// </summary>
	public class ImageSelector : UserControl
	{
		public string ImageType = "";
		private TextBox pathBox = new TextBox();
		private Button browseButton = new Button();

		public ImageSelector()
		{
			Size = new Size(230, 22);
			pathBox.Location = new Point(0, 0);
			pathBox.Width = 195;
			browseButton.Text = "...";
			browseButton.Location = new Point(200, 0);
			browseButton.Size = new Size(28, 20);
			browseButton.Click += new EventHandler(browseButton_Click);
			Controls.Add(pathBox);
			Controls.Add(browseButton);
		}

		public string image
		{
			get { return pathBox.Text; }
			set { pathBox.Text = value; }
		}

		private void browseButton_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			string extension = (ImageType ?? "").Trim('.', ' ');
			if (extension.Length > 0 && extension.Length <= 4)
				dialog.Filter = extension + " files (*." + extension + ")|*." + extension + "|All files (*.*)|*.*";
			else
				dialog.Filter = "Images (*.emf;*.png;*.bmp;*.jpg;*.gif;*.ico)|*.emf;*.png;*.bmp;*.jpg;*.gif;*.ico|All files (*.*)|*.*";
			if (dialog.ShowDialog() == DialogResult.OK)
				image = dialog.FileName;
		}
	}

	/// <summary>
	/// Property editor of ArtifactFrm for a Color property: a swatch and a button opening the
	/// colour dialog.
	/// </summary>
	public class ColorSelector : UserControl
	{
		private Panel swatch = new Panel();
		private Button chooseButton = new Button();

		public ColorSelector()
		{
			Size = new Size(128, 22);
			swatch.Location = new Point(0, 0);
			swatch.Size = new Size(90, 20);
			swatch.BorderStyle = BorderStyle.FixedSingle;
			chooseButton.Text = "...";
			chooseButton.Location = new Point(95, 0);
			chooseButton.Size = new Size(28, 20);
			chooseButton.Click += new EventHandler(chooseButton_Click);
			Controls.Add(swatch);
			Controls.Add(chooseButton);
		}

		public Color color
		{
			get { return swatch.BackColor; }
			set { swatch.BackColor = value; }
		}

		private void chooseButton_Click(object sender, EventArgs e)
		{
			ColorDialog dialog = new ColorDialog();
			dialog.Color = color;
			if (dialog.ShowDialog() == DialogResult.OK)
				color = dialog.Color;
		}
	}

	/// <summary>
	/// Property editor of ArtifactFrm for a FolderPath property: the folder, typed or picked with
	/// "...".
	/// </summary>
	public class FolderPathSelector : UserControl
	{
		private TextBox pathBox = new TextBox();
		private Button browseButton = new Button();

		public FolderPathSelector()
		{
			Size = new Size(230, 22);
			pathBox.Location = new Point(0, 0);
			pathBox.Width = 195;
			browseButton.Text = "...";
			browseButton.Location = new Point(200, 0);
			browseButton.Size = new Size(28, 20);
			browseButton.Click += new EventHandler(browseButton_Click);
			Controls.Add(pathBox);
			Controls.Add(browseButton);
		}

		public string folder
		{
			get { return pathBox.Text; }
			set { pathBox.Text = value; }
		}

		private void browseButton_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.SelectedPath = folder;
			if (dialog.ShowDialog() == DialogResult.OK)
				folder = dialog.SelectedPath;
		}
	}

	/// <summary>
	/// Grid column of ArtifactFrm's aggregated rows for date/time values, shown and typed as text
	/// in the date format of the dialog.
	/// </summary>
	public class DataGridTimePickerColumn : DataGridTextBoxColumn
	{
		public DataGridTimePickerColumn() : base()
		{
			Format = "dd/MM/yyyy HH:mm:ss";
		}
	}

	/// <summary>
	/// Grid column for Image/Media values: the image file path.
	/// </summary>
	public class DataGridImageColumn : DataGridTextBoxColumn
	{
	}

	/// <summary>
	/// Grid column for FolderPath values: the folder path.
	/// </summary>
	public class DataGridFolderPathColumn : DataGridTextBoxColumn
	{
	}

	/// <summary>
	/// Grid column for Color values: the colour's name, with a swatch of the colour painted in
	/// front of it.
	/// </summary>
	public class DataGridColorColumn : DataGridTextBoxColumn
	{
		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum,
			Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
			object value = GetColumnValueAtRow(source, rowNum);
			Color color = value is Color ? (Color)value : Color.FromName(Convert.ToString(value));
			if (color.A > 0)
			{
				Rectangle swatch = new Rectangle(bounds.Right - bounds.Height, bounds.Y + 2, bounds.Height - 4, bounds.Height - 4);
				g.FillRectangle(new SolidBrush(color), swatch);
				g.DrawRectangle(Pens.Black, swatch);
			}
		}
	}
}
