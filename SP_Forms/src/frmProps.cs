/*
 * Builds a stacked, collapsible property view for one Schody2D object. On load it creates one
 * Panel per entry of GetPanelNames, puts a dkCollapseButton in the header strip of each, docks a
 * child editor form into every panel and then lays the panels out top to bottom. DoPage is the
 * central refresh: SetScrollPanel recomputes each panel's position and height from its button's
 * Expanded state and its docked form's default size, then each visible docked form runs its own
 * DoPage. Button clicks, the expand/collapse-all commands and the docked forms' Changed events all
 * end in DoPage, and docked-form changes are passed on through this form's own Changed event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;

namespace SP_Forms
{
	public partial class frmProps : Form, IDockableForm
	{
		private Schody2D data;
		private Size myDefaultSize;
		private string myDefaultName = "Właściwości schodów";

		/// <summary>
		/// Filled once by DockForms; SetData walks this list to pass a new data object to every
		/// docked editor.
		/// </summary>
		private List<Form> liDockedForms = new List<Form>();
		private List<Size> liDockedFormsDefSizes = new List<Size>();
		/// <summary>
		/// Created in frmProps_Load, so DoPage, CollapseAll, ExdpandAll and ExdpandFirst must not
		/// run before the form has loaded.
		/// </summary>
		private List<Panel> liPanels;
		/// <summary>
		/// Collapsed panel height; it also serves as the top padding of every panel, so the header
		/// button sits in this strip and docked content starts below it.
		/// </summary>
		private int defaultPanelHeight = 24;
		private int panelOffsetLeft = 8;
		private int panelOffsetRight = 8;
		/// <summary>
		/// Vertical gap added after every panel; only a quarter of it (8 / 4 = 2 px) is used above
		/// the first panel.
		/// </summary>
		private int panelOffsetTop = 8;
		private int panelOffsetBottom = 8;
		private int defColButtonHeight = 24;
		private int colButtonOffsetLeft = 12;
		private int colButtonOffsetTop;
		/// <summary>
		/// Every collapse button gets this same name; the layout and expand/collapse code find a
		/// panel's button by this name, not by reference.
		/// </summary>
		private string defColButtonName = "btnColButton";

		private int posY;
		private Rectangle propsDisplayRect;

		public frmProps(Schody2D myData)
		{
			InitializeComponent();
			data = myData;
		}

		private void frmProps_Load(object sender, EventArgs e)
		{
			this.splContEdycja.BringToFront();
			this.splContEdycja.Dock = DockStyle.Fill;
			liPanels = new List<Panel>();
			// With a form width of 300, each panel is 300 - 8 - 8 = 284 px wide and 24 px high,
			// and its button is 284 - 12 = 272 px wide.
			Size defPanelSize = new Size(this.Width - panelOffsetLeft - panelOffsetRight, defaultPanelHeight);
			Size defColButtonSize = new Size(defPanelSize.Width - colButtonOffsetLeft, defColButtonHeight);

			Panel aPanel;
			dkWinControlsLib.dkCollapseButton myColButton;

			List<System.Collections.DictionaryEntry> listOfPanelsNames = GetPanelNames();
			foreach (System.Collections.DictionaryEntry item in listOfPanelsNames)
			{
				// Panel
				aPanel = new Panel();
				aPanel.Name = item.Key.ToString();
				aPanel.Size = defPanelSize;
				// The 24 px top padding reserves the header strip, so a form docked into the panel
				// does not cover the collapse button.
				aPanel.Padding = new Padding(0, defaultPanelHeight, 0, 0);
				// Colapse button
				myColButton = new dkWinControlsLib.dkCollapseButton();
				myColButton.Name = this.defColButtonName;
				myColButton.Text = item.Value.ToString();
				myColButton.Size = defColButtonSize;
				myColButton.Left = this.colButtonOffsetLeft;
				myColButton.Top = this.colButtonOffsetTop;
				myColButton.Click += new EventHandler(myColButton_Click);
				myColButton.ExpandedChanged += new EventHandler<EventArgs>(myColButton_ExpandedChanged);
				myColButton.EnabledChanged += new EventHandler(myColButton_EnabledChanged);
				myColButton.Padding = new Padding(8, 0, 0, 0);
				myColButton.ImageAlign = ContentAlignment.MiddleLeft;
				myColButton.ImageList = imgListColButtons4;
				// Index 0 of imgListColButtons4 is the disabled image; the EnabledChanged and
				// ExpandedChanged handlers switch to 1 (collapsed) or 2 (expanded).
				myColButton.ImageIndex = 0;

				// Dodanie buttona do panela 
				aPanel.Controls.Add(myColButton);
				liPanels.Add(aPanel);
			}

			foreach (Panel item in liPanels)
			{
				splContEdycja.Panel1.Controls.Add(item);
			}

			// Order matters: the panels must exist in liPanels before DockForms looks them up by
			// name, and DoPage then needs the docked forms to size the panels.
			DockForms();
			DoPage();
		}

		#region Metody do obsługi buttona do collapsowania panela

		/// <summary>
		/// Keeps the header image in step with the state: 0 when disabled, otherwise 2 if expanded
		/// and 1 if collapsed.
		/// </summary>
		void myColButton_EnabledChanged(object sender, EventArgs e)
		{
			dkWinControlsLib.dkCollapseButton myButton = (dkWinControlsLib.dkCollapseButton)sender;

			if (myButton.Enabled)
			{
				myButton.ImageIndex = myButton.Expanded == true ? 2 : 1;
			}
			else
				myButton.ImageIndex = 0;
		}

		void myColButton_ExpandedChanged(object sender, EventArgs e)
		{
			dkWinControlsLib.dkCollapseButton myButton = (dkWinControlsLib.dkCollapseButton)sender;

			if (myButton.Enabled)
			{
				myButton.ImageIndex = myButton.Expanded == true ? 2 : 1;
			}
			else
				myButton.ImageIndex = 0;
		}

		/// <summary>
		/// Draws the arrow by hand inside a square one third of the clip height; for a 24 px clip
		/// the square is 8x8 at (X+10, Y+8). Expanded gives a downward triangle (L,T+2), (L+4,T+6),
		/// (L+8,T+2); collapsed gives a right-pointing one (L,T), (L,T+8), (L+4,T+4).
		/// </summary>
		void myColButton_Paint(object sender, PaintEventArgs e)
		{
			dkWinControlsLib.dkCollapseButton myButton = (dkWinControlsLib.dkCollapseButton)sender;
			Graphics g = e.Graphics;

			Rectangle imgRect = new Rectangle();
			imgRect.X = e.ClipRectangle.X + 10;
			imgRect.Y = e.ClipRectangle.Y + e.ClipRectangle.Height / 3;
			imgRect.Width = e.ClipRectangle.Height / 3;
			imgRect.Height = imgRect.Width;

			Point tmpP1 = new Point();
			Point tmpP2 = new Point();
			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
			Brush thisBrush;

			if (myButton.Enabled)
			{
				thisBrush = SystemBrushes.HotTrack;
			}
			else
				thisBrush = SystemBrushes.ControlLight;


			if (myButton.Expanded)
			{
				tmpP1.X = imgRect.Left;
				tmpP1.Y = imgRect.Top + imgRect.Height / 4;
				tmpP2.X = imgRect.Left + imgRect.Height / 2;
				tmpP2.Y = imgRect.Top + 3 * (imgRect.Height / 4);
				gp.AddLine(tmpP1, tmpP2);
				tmpP1.X = tmpP2.X;
				tmpP1.Y = tmpP2.Y;
				tmpP2.X = tmpP1.X + imgRect.Height / 2;
				tmpP2.Y = tmpP1.Y - imgRect.Height / 2;
				gp.AddLine(tmpP1, tmpP2);
				gp.CloseFigure();

				g.FillPath(thisBrush, gp);
			}
			else
			{
				tmpP1.X = imgRect.Left;
				tmpP1.Y = imgRect.Top;
				tmpP2.X = imgRect.Left;
				tmpP2.Y = imgRect.Bottom;
				gp.AddLine(tmpP1, tmpP2);
				tmpP1.X = tmpP2.X;
				tmpP1.Y = tmpP2.Y;
				tmpP2.X = tmpP1.X + imgRect.Height / 2;
				tmpP2.Y = tmpP1.Y - imgRect.Height / 2;
				gp.AddLine(tmpP1, tmpP2);
				gp.CloseFigure();

				g.FillPath(thisBrush, gp);
			}
		}

		private void myColButton_Click(object sender, EventArgs e)
		{
			dkWinControlsLib.dkCollapseButton myButton = (dkWinControlsLib.dkCollapseButton)sender;
			// Flipping Expanded alone does not resize the panel; the following DoPage recomputes
			// every panel's height and position.
			myButton.Expanded = !myButton.Expanded;
			DoPage();
		}

		#endregion

		#region Metody do obsługi osadzonych w propercach formularzy

		/// <summary>
		/// Creates one editor form per panel key, each given the shared data, and docks it into the
		/// panel of the same name. aForm and tmpPanel are set only inside the switch, so every key
		/// from GetPanelNames needs a matching case.
		/// </summary>
		private void DockForms()
		{
			List<System.Collections.DictionaryEntry> listOfPanelsNames = GetPanelNames();
			Form aForm = null;
			Panel tmpPanel = null;

			foreach (System.Collections.DictionaryEntry item in listOfPanelsNames)
			{
				// wybieranie panela
				string tmpPanelName = item.Key.ToString();
				switch (tmpPanelName)
				{
					case "panKonstrukcja":
						foreach (Panel aPanel in this.liPanels)
						{
							if (aPanel.Name.Equals("panKonstrukcja"))
							{
								tmpPanel = aPanel;
								break;
							}
						}
						aForm = new frmPropsPodstawy(data);
						break;
					case "panKonstrukcjaPlus":
						foreach (Panel aPanel in this.liPanels)
						{
							if (aPanel.Name.Equals("panKonstrukcjaPlus"))
							{
								tmpPanel = aPanel;
								break;
							}
						}
						aForm = new frmKonstrPlus(data);
						break;
					case "panPorecze":
						foreach (Panel aPanel in this.liPanels)
						{
							if (aPanel.Name.Equals("panPorecze"))
							{
								tmpPanel = aPanel;
								break;
							}
						}
						aForm = new frmPropsPorecze(data);
						break;
					case "panPoliczki":
						foreach (Panel aPanel in this.liPanels)
						{
							if (aPanel.Name.Equals("panPoliczki"))
							{
								tmpPanel = aPanel;
								break;
							}
						}
						aForm = new frmPropsPoliczki(data);
						break;
					case "panLiniaBiegu":
						foreach (Panel aPanel in this.liPanels)
						{
							if (aPanel.Name.Equals("panLiniaBiegu"))
							{
								tmpPanel = aPanel;
								break;
							}
						}
						aForm = new frmPropsLiniaBiegu(data);
						break;
					case "panSymbolPrzekroju":
						foreach (Panel aPanel in this.liPanels)
						{
							if (aPanel.Name.Equals("panSymbolPrzekroju"))
							{
								tmpPanel = aPanel;
								break;
							}
						}
						aForm = new frmPropsSymbolPrzekroju(data);
						break;
					case "panOpis":
						foreach (Panel aPanel in this.liPanels)
						{
							if (aPanel.Name.Equals("panOpis"))
							{
								tmpPanel = aPanel;
								break;
							}
						}
						aForm = new frmPropsOpis(data);
						break;
					case "panUstawieniaRysunku":
						foreach (Panel aPanel in this.liPanels)
						{
							if (aPanel.Name.Equals("panUstawieniaRysunku"))
							{
								tmpPanel = aPanel;
								break;
							}
						}
						aForm = new frmPropsUstawieniaRysunku(data);
						break;
				}

				// A form that does not implement IDockableForm makes this cast throw; the
				// exception is swallowed and the form is still docked, only without change
				// notification.
				try
				{
					((IDockableForm)aForm).Changed += new EventHandler(DockedForm_Changed);
				}
				catch
				{ }


				// The button's expanded size is seeded from the form's current height before
				// docking; SetScrollPanel later replaces it with the form's default size.
				cUtilities.SetExpandedSizeInColButton(aForm.Height, tmpPanel, defColButtonName);
				cUtilities.DockWinInControl(aForm, tmpPanel);
				liDockedForms.Add(aForm);
			}
		}

		/// <summary>
		/// A change inside any docked editor relays out all panels, since its default size may have
		/// changed, and then raises this form's Changed.
		/// </summary>
		private void DockedForm_Changed(object sender, EventArgs e)
		{
			DoPage();
			OnChanged(e);
		}

		#endregion

		/// <summary>
		/// Key is the panel Name used by DockForms; value is only the initial button caption, which
		/// SetScrollPanel overwrites with the docked form's GetDefaultName. List order is the
		/// top-to-bottom order of the panels.
		/// </summary>
		private List<System.Collections.DictionaryEntry> GetPanelNames()
		{
			List<System.Collections.DictionaryEntry> liPanelsNames = new List<System.Collections.DictionaryEntry>();
			liPanelsNames.Add(new System.Collections.DictionaryEntry("panKonstrukcja", "Ustawienia podstawowe"));
			liPanelsNames.Add(new System.Collections.DictionaryEntry("panKonstrukcjaPlus", "Ustawienia dodatkowe"));
			liPanelsNames.Add(new System.Collections.DictionaryEntry("panPoliczki", "Policzki.PoliczkiCollection"));
			liPanelsNames.Add(new System.Collections.DictionaryEntry("panPorecze", "Poręcze"));
			liPanelsNames.Add(new System.Collections.DictionaryEntry("panUstawieniaRysunku", "Ustawienia rysunku"));

			return liPanelsNames;
		}

		/// <summary>
		/// Walks the panels in order, placing each at posY and setting its height. Example with
		/// DisplayRectangle.Top 0: the first panel goes to y 2; collapsed it is 24 high, so the
		/// next panel starts at 2 + 8 + 24 = 34. Panels without both a docked IDockableForm and a
		/// named button keep their current height.
		/// </summary>
		private void SetScrollPanel()
		{
			posY = splContEdycja.Panel1.DisplayRectangle.Top;
			Panel tmpPanel = null;

			for (int j = 0; j <= liPanels.Count - 1; j++)
			{
				tmpPanel = liPanels[j];

				if (j == 0)
				{
					posY = posY + this.panelOffsetTop / 4;
				}

				tmpPanel.Location = new Point(tmpPanel.Left, posY);

				IDockableForm aDockedForm = null;
				dkWinControlsLib.dkCollapseButton aColButton = null;

				foreach (Control item in tmpPanel.Controls)
				{
					if (item is IDockableForm && aDockedForm == null)
					{
						aDockedForm = (IDockableForm)item;
					}

					if (item.GetType().Equals(typeof(dkWinControlsLib.dkCollapseButton)) && item.Name == this.defColButtonName && aColButton == null)
					{
						aColButton = (dkWinControlsLib.dkCollapseButton)item;
					}				
				}

				if (aDockedForm != null && aColButton != null)
				{
					aColButton.Text = aDockedForm.GetDefaultName();
					// Expanded height is the docked form's default height plus the 24 px header; a
					// form reporting 150 gives a 174 px panel.
					aColButton.ExpandedSize = new Size(aColButton.Width, aDockedForm.GetDefaultSize().Height + tmpPanel.Padding.Top);

					if (aColButton.Expanded)
					{
						tmpPanel.Height = aColButton.ExpandedSize.Height;
					} 
					else
					{
						// The last collapsed panel gets the bottom offset added (24 + 8 = 32),
						// leaving a margin under the final header.
						if (j == liPanels.Count - 1)
						{
							tmpPanel.Height = defaultPanelHeight + this.panelOffsetBottom;
							
						}
						else
							tmpPanel.Height = defaultPanelHeight;
					}
				}

				posY = posY + panelOffsetTop + tmpPanel.Height;
			}
		}

		/// <summary>
		/// Lays out first so panel sizes are current, then refreshes only docked forms that are
		/// visible, and only while data is set.
		/// </summary>
		public void DoPage()
		{
			splContEdycja.Visible = true;
			SetScrollPanel();

			Panel tmpPanel = null;

			for (int j = 0; j <= liPanels.Count - 1; j++)
			{
				tmpPanel = liPanels[j];
				IDockableForm tmpForm = null;

				foreach (Control item in tmpPanel.Controls)
				{
					if (item is IDockableForm && tmpForm == null)
					{
						tmpForm = (IDockableForm)item;
					}
				}

				if (tmpForm != null && data != null && ((Form)tmpForm).Visible)
				{
					tmpForm.DoPage();
				}
			}
		}

		/// <summary>
		/// Same placement loop as SetScrollPanel, but it refreshes each visible docked form inline
		/// and sets the button's expanded size through cUtilities. Only controls whose direct base
		/// type is Form count, exceptions from them are ignored, and the final posY becomes the
		/// height of propsDisplayRect.
		/// </summary>
		public void DoPage_bcp()
		{
			posY = splContEdycja.Panel1.DisplayRectangle.Top;

			for (int i = 0; i <= liPanels.Count - 1; i++)
			{
				Panel tmpPanel = liPanels[i];

				if (i == 0)
				{
					posY = posY + this.panelOffsetTop / 4;
				}

				tmpPanel.Location = new Point(tmpPanel.Left, posY);
				string tmpString = "";

				foreach (Control item in tmpPanel.Controls)
				{
					if (item.GetType().BaseType.Equals(typeof(Form)) && item.Visible)
					{
						try
						{
							((IDockableForm)item).DoPage();
						}
						catch (System.Exception)
						{ }

						int tmpSize = 0;
						try
						{
							tmpSize = ((IDockableForm)item).GetDefaultSize().Height;
							tmpString = ((IDockableForm)item).GetDefaultName();
							cUtilities.SetExpandedSizeInColButton(tmpSize, tmpPanel, this.defColButtonName);
							break;
						}

						catch (System.Exception)
						{
							break;
						}
					}

				}

				foreach (Control item in tmpPanel.Controls)
				{
					if (item.Name == this.defColButtonName)
					{
						dkWinControlsLib.dkCollapseButton tmpColBut = (dkWinControlsLib.dkCollapseButton)item;

						// An empty name, or no matching docked form, leaves the button caption
						// unchanged.
						if (tmpString != string.Empty)
						{
							tmpColBut.Text = tmpString;
						}

						if (tmpColBut.Expanded)
						{
							tmpPanel.Height = tmpColBut.ExpandedSize.Height;
							break;
						}
						else
						{ 
							if (i == liPanels.Count - 1)
							{
								tmpPanel.Height = panelOffsetBottom + this.defaultPanelHeight;
								break;
							}
							else
								tmpPanel.Height = this.defaultPanelHeight;
							break;
						}
						
					}
				}
				posY = posY + panelOffsetTop + tmpPanel.Height;
			}

			propsDisplayRect.Height = posY;
		}

		#region Metody eventów

		private void vScrollBarProps_Scroll(object sender, ScrollEventArgs e)
		{

		}

		/// <summary>
		/// All the expand/collapse toolbar handlers below only forward to ExdpandAll or
		/// CollapseAll.
		/// </summary>
		private void tsbCollapseAll_Click(object sender, EventArgs e)
		{
			CollapseAll();
		}

		private void tsbExpandAll_Click(object sender, EventArgs e)
		{
			ExdpandAll();
		}

		private void flowLayoutPanelProps_SizeChanged(object sender, EventArgs e)
		{

		}

		private void splitContainer1_Panel1_SizeChanged(object sender, EventArgs e)
		{

		}

		private void frmProps_MouseLeave(object sender, EventArgs e)
		{
		}

		private void btnExpandAll_Click(object sender, EventArgs e)
		{
			ExdpandAll();
		}

		private void btnCollapseAll_Click(object sender, EventArgs e)
		{
			CollapseAll();
		}

		private void tsBtnExpandAll_Click(object sender, EventArgs e)
		{
			ExdpandAll();
		}

		private void tsBtnCollapseAll_Click(object sender, EventArgs e)
		{
			CollapseAll();
		}

		private void tsBtnExpand_Click(object sender, EventArgs e)
		{
			ExdpandAll();
		}

		private void tsBtnCollapse_Click(object sender, EventArgs e)
		{
			CollapseAll();
		}


		#endregion


		/// <summary>
		/// Sets Expanded to false on the named button of each panel, then one DoPage relayouts
		/// everything at once.
		/// </summary>
		public void CollapseAll()
		{
			foreach (Panel tmpPanel in liPanels)
			{
				foreach (Control item in tmpPanel.Controls)
				{
					if (item.Name == defColButtonName)
					{
						dkWinControlsLib.dkCollapseButton tmpColButton = (dkWinControlsLib.dkCollapseButton)item;
						tmpColButton.Expanded = false;
						break;
					}
				}
			}
			DoPage();
		}

		public void ExdpandAll()
		{
			foreach (Panel tmpPanel in liPanels)
			{
				foreach (Control item in tmpPanel.Controls)
				{
					if (item.Name == defColButtonName)
					{
						dkWinControlsLib.dkCollapseButton tmpColButton = (dkWinControlsLib.dkCollapseButton)item;
						tmpColButton.Expanded = true;
						break;
					}
				}
			}

			DoPage();
		}

		/// <summary>
		/// Expands only the top panel; throws if liPanels is empty, since index 0 is read directly.
		/// </summary>
		public void ExdpandFirst()
		{
			foreach (var item in liPanels[0].Controls)
			{
				if (((Control)item).Name == this.defColButtonName)
				{
					dkWinControlsLib.dkCollapseButton tmpColButton = (dkWinControlsLib.dkCollapseButton)item;
					tmpColButton.Expanded = true;
					break;
				}
			}

			DoPage();
		}

		#region IDockableForm Members

		public Size GetDefaultSize()
		{
			return this.myDefaultSize;
		}

		public string GetDefaultName()
		{
			return this.myDefaultName;
		}

		/// <summary>
		/// The explicit interface implementation forwards to the public DoPage, so a host calling
		/// through IDockableForm gets the same relayout.
		/// </summary>
		void IDockableForm.DoPage()
		{
			DoPage();
		}

		public event EventHandler Changed;

		public Schody2D GetData()
		{
			return data;
		}

		/// <summary>
		/// Replaces the data reference here and passes it to every docked form; a form whose cast
		/// or SetData throws is skipped silently. No relayout is done here.
		/// </summary>
		public void SetData(Schody2D value)
		{
			data = value;

			foreach (Form item in this.liDockedForms)
			{
				try
				{
					((IDockableForm)item).SetData(value);
				}
				catch
				{ }
			}
		}

		#endregion

		/// <summary>
		/// Raised with this form as sender, so a subscriber sees frmProps rather than the docked
		/// editor that changed.
		/// </summary>
		protected virtual void OnChanged(EventArgs e)
		{
			if ((Changed != null))
			{
				Changed(this, e);
			}
		}	
	}
}
