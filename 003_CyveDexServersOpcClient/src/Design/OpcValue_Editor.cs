/*
 * A drop-down editor for an Item's value in a property grid. ItemEditorControl pairs a text box
 * with a keypad whose buttons insert text at the caret, replace the whole text with a named
 * constant, or toggle a leading minus sign. set_value turns the text into a value (named constant,
 * number or plain text) and assigns it to the item, both when focus leaves the control and when
 * Set is pressed; Set also raises Done. ItemEditor shows the control for Item values and listens
 * for Done to close the drop-down.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace CyveDex.Servers.OpcClient.Design
{
	public class ItemEditorControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox textBox1;
		private CyveDex.Servers.OpcClient.Item item;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button button25;
		private System.Windows.Forms.Button button43;
		private System.Windows.Forms.Button button32;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button17;
		private System.Windows.Forms.Button button38;
		private System.Windows.Forms.Button button39;
		private System.Windows.Forms.Button button40;
		private System.Windows.Forms.Button button41;
		private System.Windows.Forms.Button button42;
		private System.Windows.Forms.Button button45;
		private System.Windows.Forms.Button button47;
		private System.Windows.Forms.Button button48;
		private System.Windows.Forms.Button button49;
		private System.Windows.Forms.Button button26;
		private System.Windows.Forms.Button button37;
		private System.Windows.Forms.Button Connect_button;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ItemEditorControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.button25 = new System.Windows.Forms.Button();
			this.button43 = new System.Windows.Forms.Button();
			this.button32 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			this.button17 = new System.Windows.Forms.Button();
			this.button38 = new System.Windows.Forms.Button();
			this.button39 = new System.Windows.Forms.Button();
			this.button40 = new System.Windows.Forms.Button();
			this.button41 = new System.Windows.Forms.Button();
			this.button42 = new System.Windows.Forms.Button();
			this.button45 = new System.Windows.Forms.Button();
			this.button47 = new System.Windows.Forms.Button();
			this.button48 = new System.Windows.Forms.Button();
			this.button49 = new System.Windows.Forms.Button();
			this.button26 = new System.Windows.Forms.Button();
			this.button37 = new System.Windows.Forms.Button();
			this.Connect_button = new System.Windows.Forms.Button();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(8, 8);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(280, 26);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.button25);
			this.groupBox4.Controls.Add(this.button43);
			this.groupBox4.Controls.Add(this.button32);
			this.groupBox4.Controls.Add(this.button4);
			this.groupBox4.Controls.Add(this.button17);
			this.groupBox4.Controls.Add(this.button38);
			this.groupBox4.Controls.Add(this.button39);
			this.groupBox4.Controls.Add(this.button40);
			this.groupBox4.Controls.Add(this.button41);
			this.groupBox4.Controls.Add(this.button42);
			this.groupBox4.Controls.Add(this.button45);
			this.groupBox4.Controls.Add(this.button47);
			this.groupBox4.Controls.Add(this.button48);
			this.groupBox4.Controls.Add(this.button49);
			this.groupBox4.Controls.Add(this.button26);
			this.groupBox4.Controls.Add(this.button37);
			this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(8, 40);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(200, 144);
			this.groupBox4.TabIndex = 23;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Numbers";
			// 
			// button25
			// 
			this.button25.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button25.Location = new System.Drawing.Point(152, 112);
			this.button25.Name = "button25";
			this.button25.Size = new System.Drawing.Size(40, 23);
			this.button25.TabIndex = 22;
			this.button25.Tag = "π";
			this.button25.Text = "π";
			this.button25.Click += new System.EventHandler(this.buttonSingle_Click);
			// 
			// button43
			// 
			this.button43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button43.Location = new System.Drawing.Point(152, 48);
			this.button43.Name = "button43";
			this.button43.Size = new System.Drawing.Size(40, 23);
			this.button43.TabIndex = 21;
			this.button43.Tag = "false";
			this.button43.Text = "false";
			this.button43.Click += new System.EventHandler(this.buttonSingle_Click);
			// 
			// button32
			// 
			this.button32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button32.Location = new System.Drawing.Point(152, 16);
			this.button32.Name = "button32";
			this.button32.Size = new System.Drawing.Size(40, 23);
			this.button32.TabIndex = 20;
			this.button32.Tag = "true";
			this.button32.Text = "true";
			this.button32.Click += new System.EventHandler(this.buttonSingle_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(56, 48);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(40, 23);
			this.button4.TabIndex = 19;
			this.button4.Tag = "5";
			this.button4.Text = "5";
			this.button4.Click += new System.EventHandler(this.button_Click);
			// 
			// button17
			// 
			this.button17.Location = new System.Drawing.Point(56, 16);
			this.button17.Name = "button17";
			this.button17.Size = new System.Drawing.Size(40, 23);
			this.button17.TabIndex = 18;
			this.button17.Tag = "8";
			this.button17.Text = "8";
			this.button17.Click += new System.EventHandler(this.button_Click);
			// 
			// button38
			// 
			this.button38.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F);
			this.button38.Location = new System.Drawing.Point(104, 112);
			this.button38.Name = "button38";
			this.button38.Size = new System.Drawing.Size(40, 23);
			this.button38.TabIndex = 16;
			this.button38.Tag = ".";
			this.button38.Text = ".";
			this.button38.Click += new System.EventHandler(this.button_Click);
			// 
			// button39
			// 
			this.button39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.button39.Location = new System.Drawing.Point(8, 112);
			this.button39.Name = "button39";
			this.button39.Size = new System.Drawing.Size(40, 23);
			this.button39.TabIndex = 15;
			this.button39.Tag = "0";
			this.button39.Text = "0";
			this.button39.Click += new System.EventHandler(this.button_Click);
			// 
			// button40
			// 
			this.button40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button40.Location = new System.Drawing.Point(56, 80);
			this.button40.Name = "button40";
			this.button40.Size = new System.Drawing.Size(40, 23);
			this.button40.TabIndex = 14;
			this.button40.Tag = "2";
			this.button40.Text = "2";
			this.button40.Click += new System.EventHandler(this.button_Click);
			// 
			// button41
			// 
			this.button41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.button41.Location = new System.Drawing.Point(8, 80);
			this.button41.Name = "button41";
			this.button41.Size = new System.Drawing.Size(40, 23);
			this.button41.TabIndex = 13;
			this.button41.Tag = "1";
			this.button41.Text = "1";
			this.button41.Click += new System.EventHandler(this.button_Click);
			// 
			// button42
			// 
			this.button42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.button42.Location = new System.Drawing.Point(8, 48);
			this.button42.Name = "button42";
			this.button42.Size = new System.Drawing.Size(40, 23);
			this.button42.TabIndex = 12;
			this.button42.Tag = "4";
			this.button42.Text = "4";
			this.button42.Click += new System.EventHandler(this.button_Click);
			// 
			// button45
			// 
			this.button45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.button45.Location = new System.Drawing.Point(104, 80);
			this.button45.Name = "button45";
			this.button45.Size = new System.Drawing.Size(40, 23);
			this.button45.TabIndex = 9;
			this.button45.Tag = "3";
			this.button45.Text = "3";
			this.button45.Click += new System.EventHandler(this.button_Click);
			// 
			// button47
			// 
			this.button47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.button47.Location = new System.Drawing.Point(104, 48);
			this.button47.Name = "button47";
			this.button47.Size = new System.Drawing.Size(40, 23);
			this.button47.TabIndex = 7;
			this.button47.Tag = "6";
			this.button47.Text = "6";
			this.button47.Click += new System.EventHandler(this.button_Click);
			// 
			// button48
			// 
			this.button48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.button48.Location = new System.Drawing.Point(104, 16);
			this.button48.Name = "button48";
			this.button48.Size = new System.Drawing.Size(40, 23);
			this.button48.TabIndex = 6;
			this.button48.Tag = "9";
			this.button48.Text = "9";
			this.button48.Click += new System.EventHandler(this.button_Click);
			// 
			// button49
			// 
			this.button49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button49.Location = new System.Drawing.Point(8, 16);
			this.button49.Name = "button49";
			this.button49.Size = new System.Drawing.Size(40, 23);
			this.button49.TabIndex = 5;
			this.button49.Tag = "7";
			this.button49.Text = "7";
			this.button49.Click += new System.EventHandler(this.button_Click);
			// 
			// button26
			// 
			this.button26.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button26.Location = new System.Drawing.Point(152, 80);
			this.button26.Name = "button26";
			this.button26.Size = new System.Drawing.Size(40, 23);
			this.button26.TabIndex = 11;
			this.button26.Tag = "∞";
			this.button26.Text = "∞";
			this.button26.Click += new System.EventHandler(this.buttonSingle_Click);
			// 
			// button37
			// 
			this.button37.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button37.Location = new System.Drawing.Point(56, 112);
			this.button37.Name = "button37";
			this.button37.Size = new System.Drawing.Size(40, 23);
			this.button37.TabIndex = 8;
			this.button37.Tag = "−";
			this.button37.Text = "−";
			this.button37.Click += new System.EventHandler(this.buttonNegative_Click);
			// 
			// Connect_button
			// 
			this.Connect_button.Location = new System.Drawing.Point(216, 160);
			this.Connect_button.Name = "Connect_button";
			this.Connect_button.TabIndex = 24;
			this.Connect_button.Text = "Set";
			this.Connect_button.Click += new System.EventHandler(this.Set_button_Click);
			// 
			// ItemEditorControl
			// 
			this.Controls.Add(this.Connect_button);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.textBox1);
			this.Name = "ItemEditorControl";
			this.Size = new System.Drawing.Size(296, 192);
			this.Leave += new System.EventHandler(this.ItemEditorControl_Leave);
			this.groupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public CyveDex.Servers.OpcClient.Item Item
		{
			set
			{
				item = value;
				// Both the item and its current Value must be non-null, since both are
				// dereferenced to fill the text box.
				this.textBox1.Text = item.Value.ToString();
			}
		}

		/// <summary>
		/// Tries named constants first, then an optional leading sign, then a number in the current
		/// culture, where the keypad's period stands for the culture's decimal separator. Anything
		/// that does not parse is written as text: "−2.5" becomes -2.5, "abc" stays text.
		/// </summary>
		private void set_value()
		{
			string valueText = this.textBox1.Text;
			double realValue;
			bool parsedValue;
			bool negate;

			// Matching is exact and case-sensitive on the whole text, so "TRUE" or " true" skips
			// these cases, fails the numeric parse and is stored as text.
			switch (valueText)
			{
				case "True":
				case "true": item.Value = CyveDex.Values.Values.True;
					return;
				case "False":
				case "false": item.Value = CyveDex.Values.Values.False;
					return;
				case "π":
				case "Π": item.Value = CyveDex.Values.Values.Pi;
					return;
				case "∞": item.Value = CyveDex.Values.Values.PositiveInfinity;
					return;
				case "−π":
				case "−Π":
				case "-π":
				case "-Π": item.Value = CyveDex.Values.Values.Pi.Multiply(CyveDex.Values.Values.MinusOne);
					return;
				case "−∞":
				case "-∞":
					item.Value = CyveDex.Values.Values.NegativeInfinity;
					return;
			}

			// Char 8722 is U+2212, the minus sign that the − button inserts, accepted here
			// alongside the ASCII hyphen.
			negate = ( valueText.Length > 0 && ( this.textBox1.Text[0] == '-' || this.textBox1.Text[0] == (char)8722 ) );

			if (negate)
				valueText = valueText.Substring(1);

			// Example in a culture with a comma separator: "−2.5" loses its sign, becomes "2,5"
			// and parses to 2.5. NumberStyles.Any also admits thousands separators, currency
			// symbols and exponents.
			parsedValue = Double.TryParse(
				valueText.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator),
				System.Globalization.NumberStyles.Any,
				System.Globalization.NumberFormatInfo.CurrentInfo,
				out realValue);

			// The sign is applied after parsing, so "−2.5" ends as -2.5; if parsing fails, the
			// full original text, sign included, is stored as Text.
			if (parsedValue)
			{
				if (negate)
					realValue = realValue * -1.0;
				item.Value = new CyveDex.Values.Double(realValue);
			}
			else
				item.Value = new CyveDex.Values.Text(this.textBox1.Text);
		}

		#region Events
		/// <summary>
		/// Commits the text whenever focus leaves the control, so edits are applied even without
		/// pressing Set.
		/// </summary>
		private void ItemEditorControl_Leave(object sender, System.EventArgs e)
		{
			set_value();
		}
	
		/// <summary>
		/// Set commits first and only then raises Done, so the value is assigned before the
		/// drop-down is asked to close.
		/// </summary>
		private void Set_button_Click(object sender, System.EventArgs e)		
		{
			set_value();
			OnDone();
		}

		/// <summary>
		/// Used by the digits and the period: the tag replaces any selection or is inserted at the
		/// caret.
		/// </summary>
		private void button_Click(object sender, System.EventArgs e)
		{
			Button button = sender as Button;

			if (button != null)
				this.textBox1.SelectedText = button.Tag as string;
		}

		/// <summary>
		/// Used by π, ∞, true and false: the whole text is replaced, so set_value's exact-match
		/// cases apply.
		/// </summary>
		private void buttonSingle_Click(object sender, System.EventArgs e)
		{
			Button button = sender as Button;

			if (button != null)
				this.textBox1.Text = button.Tag as string;
		}

		/// <summary>
		/// Toggles the sign: "5" becomes "−5" and back to "5"; either minus form is removed, but
		/// U+2212 is the one added.
		/// </summary>
		private void buttonNegative_Click(object sender, System.EventArgs e)
		{
			if (this.textBox1.Text.Length > 0 && (this.textBox1.Text[0] == '-' || this.textBox1.Text[0] == (char)8722))
				this.textBox1.Text = this.textBox1.Text.Substring(1);
			else
				this.textBox1.Text = '−' + this.textBox1.Text;
		}
		#endregion

		public delegate void DoneEventHandler(object sender, System.EventArgs e);

		public event DoneEventHandler Done;

		/// <summary>
		/// Raised only from the Set button.
		/// </summary>
		protected void OnDone()
		{
			if (Done != null)
				Done(this, new System.EventArgs());
		}
	}

	public class ItemEditor : UITypeEditor
	{
		// this would get the service for the creation of modal dialogs. We are using non-standard
		// modal dialogs. ones that will drop down in the grid.
		private IWindowsFormsEditorService edSvc=null;

		/// <summary>
		/// Values that are not Items are returned untouched. The same Item reference is always
		/// returned; any edit has already been assigned to its Value by the control.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext context, 
			IServiceProvider provider,  
			object value) 
		{
			Item item = value as Item;
			if (item == null)
				return value;

			if (provider!=null)
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

				if (edSvc!=null)
				{
					ItemEditorControl ctrl = new ItemEditorControl();
					ctrl.Item = item;
					ctrl.Done +=new CyveDex.Servers.OpcClient.Design.ItemEditorControl.DoneEventHandler(Done);
					// And this shows the modal control.
					edSvc.DropDownControl( ctrl );
					// Reached once the drop-down has closed, because DropDownControl returns only
					// then.
					ctrl.Dispose();
				}
			}
			return value;
		}

		// we would select the style for the edit here. From the UITypeEditor definition. 
		//   <b>UITypeEditor.UITypeEditorEditStyle</b>  Property}a value indicating whether the editor that is created by the <b>UITypeEditor</b> uses a modal window or a drop-down-style window. 
		// which means we want a drop down here.
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
		{
			return UITypeEditorEditStyle.DropDown;
		}

		private void Done(object sender, EventArgs e)
		{
			if (edSvc != null)
				edSvc.CloseDropDown();
		}
	}
}
