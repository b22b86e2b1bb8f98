/*
 * Draws the rows of dg_Properties into printDocument1 as a column list, a one-property-per-page
 * detail sheet with optional photo pages, or a report with a totals row, depending on PrintType.
 * The framework raises PrintPage once per page. Row, property and photo cursors kept in fields let
 * each call resume where the last one stopped, and HasMorePages asks for another call.
 * RefreshPreview and btn_Print_Click put those cursors back to the start before each new pass;
 * otherwise a pass would begin past the last row. Printing a list changes which grid columns are
 * visible, and closing the form restores them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Reflection;
using PropertyManager.Objects;
using PropertyManager.Utilities;

namespace PropertyManager.Forms
{
	public partial class PrintPreviewForm : Form
	{
		#region Properties

		/// <summary>
		/// Tested with Contains, so words combine. Any value containing "Report" gets the report
		/// layout; otherwise "List" gets the list, and "Highlighted" limits it to rows holding a
		/// selected cell. Everything else gets detail sheets, with photo pages added when it
		/// contains "Photos". Load compares with "List" exactly, so "Highlighted List" opens in
		/// portrait with the column chooser hidden.
		/// </summary>
		public string PrintType = "List";
		/// <summary>
		/// Source of the Bought, Redeemed and NetProfit totals on the report's totals row; they are
		/// read as stored, not summed from the grid.
		/// </summary>
		public Objects.Report obj_Report = new Objects.Report();

		/// <summary>
		/// Raised by one on each page a print method draws since the last reset. It serves as the
		/// "m" in the "n of m" label and as the upper bound for Next and Last.
		/// </summary>
		private int int_TotalPages = 0;
		/// <summary>
		/// Index of the next grid row for the list and report layouts; it carries over from one
		/// page to the next.
		/// </summary>
		private int int_CurrentRow = 0;
		/// <summary>
		/// One-based page shown in the preview; the control's StartPage is zero-based, hence every
		/// assignment of int_CurrentPage - 1.
		/// </summary>
		private int int_CurrentPage = 1;
		/// <summary>
		/// Grid row whose property the detail layout is drawing.
		/// </summary>
		private int int_CurrentProperty = 0;
		/// <summary>
		/// Index into the current property's GetAllImages() list for the next photo page.
		/// </summary>
		private int int_CurrentPhoto = 0;
		/// <summary>
		/// Image count of the current property, read after its detail sheet is drawn and cleared
		/// when the next property starts.
		/// </summary>
		private int int_PhotoCount = 0;

		/// <summary>
		/// When true, the next detail page shows a photo instead of the text sheet.
		/// </summary>
		private bool bln_DrawPhoto = false;

		/// <summary>
		/// Header texts of the columns that were visible when a non-report preview opened;
		/// FormClosing restores visibility from this list.
		/// </summary>
		List<string> arr_PreviousVisibleColumns = new List<string>();

		#endregion
		#region Constructor

		/// <summary>
		/// Designer setup only; PrintType, obj_Report and dg_Properties are set by the caller.
		/// </summary>
		public PrintPreviewForm()
		{
			InitializeComponent();
		}

		#endregion
		#region Event Handlers

		/// <summary>
		/// Report and exact "List" pages print landscape, and every other type prints portrait. The
		/// column chooser stays visible only for "List". The visibility snapshot has to be taken
		/// here, before PrintPropertyList first rewrites Visible. The document is handed to the
		/// preview control last, after orientation is settled.
		/// </summary>
		private void PrintPreviewForm_Load(object sender, EventArgs e)
		{
			if (PrintType.Contains("Report"))
			{
				this.btn_ChooseColumns.Visible = false;
				this.printDocument1.DefaultPageSettings.Landscape = true;
			}
			else
			{
				foreach (DataGridViewColumn dgvc in dg_Properties.Columns)
				{
					if (dgvc.Visible)
						arr_PreviousVisibleColumns.Add(dgvc.HeaderText);
				}
				if (this.PrintType == "List")
					this.printDocument1.DefaultPageSettings.Landscape = true;
				else
				{
					this.btn_ChooseColumns.Visible = false;
					this.printDocument1.DefaultPageSettings.Landscape = false;
				}
			}
			printPreviewControl1.Document = printDocument1;
		}
		/// <summary>
		/// "Report" is tested before "List", so a type containing both words prints as a report.
		/// </summary>
		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			if (PrintType.Contains("Report"))
			{
				PrintReport(e);
			}
			else if (PrintType.Contains("List"))
			{
				PrintPropertyList(e);
			}
			else
			{
				PrintPropertyDetails(e);
			}
		}

		#endregion
		#region Custom Methods

		/// <summary>
		/// Each call draws one page for the row at int_CurrentProperty: the text sheet or a single
		/// photo. A property with two photos under a "Photos" type goes like this. Call 1 draws the
		/// sheet, finds 2 images and asks for more. Call 2 draws photo 0. Call 3 draws photo 1,
		/// sees 2 is not below 2, and moves to the next property. Without "Photos" every property
		/// gets exactly one page.
		/// </summary>
		private void PrintPropertyDetails(PrintPageEventArgs e)
		{
			try
			{	
				// In the page's units: each field takes a 12-unit row, and its value starts 150
				// units right of its label.
				int int_RowHeight = 12;
				int int_ColumnWidth = 150;
				Rectangle rect;
				Rectangle rect2;
				string str_YesNo = "";
				Font myFontTitle = new Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point);
				Font myFontHeading = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point);
				Font myFontRegular = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point);
				bool moveToNextProperty = false;

				StringFormat sfCenter = new StringFormat();
				sfCenter.Alignment = StringAlignment.Center;
				// Once the index passes the last row nothing is drawn, HasMorePages stays false,
				// and the job ends.
				if (int_CurrentProperty < dg_Properties.Rows.Count)
				{
					// Counted per page, so each photo page adds to the total as well as each
					// sheet.
					int_TotalPages++;
					// The grid must be bound to Property objects; any other item fails the cast
					// and lands in the catch block.
					Property obj = (Property)(dg_Properties.Rows[int_CurrentProperty].DataBoundItem);
					if (txt_PrintoutName.Text != "")
					{
						// The printout name sits 30 units above the top margin, and the map-number
						// headline sits 12 units above it. Both are in the margin band, so they do
						// not push the sheet down.
						rect = new Rectangle(e.MarginBounds.X, e.MarginBounds.Top - 30, e.MarginBounds.Width, e.MarginBounds.Height);
						e.Graphics.DrawString(txt_PrintoutName.Text, myFontTitle, Brushes.Black, rect, sfCenter);
					}
					rect = new Rectangle(e.MarginBounds.X, e.MarginBounds.Top - int_RowHeight, e.MarginBounds.Width, e.MarginBounds.Height);
					e.Graphics.DrawString("Map Number " + obj.MapNumber, myFontTitle, Brushes.Black, rect, sfCenter);

					//DRAW PROPERTY IMAGES
					if(bln_DrawPhoto)
					{
						// A square as wide as the margin area, moved 20 units right; the image is
						// stretched to fill it whatever its proportions.
						rect2 = new Rectangle(e.MarginBounds.X + 20, e.MarginBounds.Y,
									e.MarginBounds.Width, e.MarginBounds.Width);
						// The list is fetched again on every photo page; the index relies on it
						// having the same images in the same order as when int_PhotoCount was
						// read.
						Image img = obj.GetAllImages()[int_CurrentPhoto];
						e.Graphics.DrawImage(img, rect2);
						int_CurrentPhoto++;
						if (int_CurrentPhoto < int_PhotoCount)
						{
							bln_DrawPhoto = true;
							// Keeps the job running so the next call draws the next photo of the
							// same property.
							e.HasMorePages = true;
						}
						else
							moveToNextProperty = true;
					}
					else
					{
						//GENERAL INFORMATION
						rect = new Rectangle(e.MarginBounds.X, e.MarginBounds.Y, 
									e.MarginBounds.Width / 2, int_RowHeight);
						// Each row's rectangle is built from the previous one's Y. Section titles
						// get a three-row gap before them and a two-row gap after. With
						// MarginBounds.Y at 100 and rows 12 high, this title is at 100, Map Number
						// at 124, Sequence at 136 and County at 148. The next title lands at 184,
						// and Land Value at 208.
						e.Graphics.DrawString("General Information", myFontTitle, Brushes.Black,
									new PointF(rect.Left, rect.Top));
						//Map Number
						rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height * 2), 
									e.MarginBounds.Width / 2, int_RowHeight);
						// Value box on the label's row, 150 units right, half the margin width
						// wide and one row high. A value too long for that box wraps, and lines
						// below the first are clipped.
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Map Number:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.MapNumber, myFontRegular, Brushes.Black, rect2);
						//Sequence
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Sequence:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.Sequence, myFontRegular, Brushes.Black, rect2);
						//County
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("County:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.CountyName, myFontRegular, Brushes.Black, rect2);

						//MARKET INFORMATION
						rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height * 3),
									e.MarginBounds.Width / 2, int_RowHeight);
						e.Graphics.DrawString("Market Information", myFontTitle, Brushes.Black,
									new PointF(rect.Left, rect.Top));
						//Land Value
						rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height * 2),
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Land Value:", myFontHeading, Brushes.Black, rect);
						// A single-section custom format: 1234.5 prints as "$1,234.50", and
						// -1234.5 as "-$1,234.50".
						e.Graphics.DrawString(obj.LandValue.ToString("$#,##0.00"), myFontRegular, Brushes.Black, rect2);
						//Improvement Value
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Improvement Value:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.ImprovementValue.ToString("$#,##0.00"), myFontRegular, Brushes.Black, rect2);
						//Accessory Value
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Accessory Value:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.AccessoryValue.ToString("$#,##0.00"), myFontRegular, Brushes.Black, rect2);
						//Total Value
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Total Value:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.TotalValue.ToString("$#,##0.00"), myFontRegular, Brushes.Black, rect2);
						//Market Value
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Market Value:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.MarketValue.ToString("$#,##0.00"), myFontRegular, Brushes.Black, rect2);
						//Bought
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Bought:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.Bought.ToString("$#,##0.00"), myFontRegular, Brushes.Black, rect2);
						//Priority
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Priority:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.Priority, myFontRegular, Brushes.Black, rect2);

						//MARKET INFORMATION
						rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height * 3),
									e.MarginBounds.Width / 2, int_RowHeight);
						e.Graphics.DrawString("Market Information", myFontTitle, Brushes.Black,
									new PointF(rect.Left, rect.Top));
						//Holder
						rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height * 2),
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Holder:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.Holder, myFontRegular, Brushes.Black, rect2);
						//Interested
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Interested:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.Interested, myFontRegular, Brushes.Black, rect2);
						//Description
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Description:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.Description, myFontRegular, Brushes.Black, rect2);
						//Homestead Exemption
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Homestead Exemption:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.HomesteadExemption, myFontRegular, Brushes.Black, rect2);
						//Minimum Bid
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Minimum Bid:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.MinimumBid.ToString("$#,##0.00"), myFontRegular, Brushes.Black, rect2);
						//Property Type
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Property Type:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.PropertyType, myFontRegular, Brushes.Black, rect2);
						//Land Area
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Land Area:", myFontHeading, Brushes.Black, rect);
						// No decimals, so 43560.4 prints as "43,560".
						e.Graphics.DrawString(obj.LandArea.ToString("#,##0"), myFontRegular, Brushes.Black, rect2);
						//Acres
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Acres:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.Acres, myFontRegular, Brushes.Black, rect2);
						//Land Type
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Land Type:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.LandType, myFontRegular, Brushes.Black, rect2);
						//Legal
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Legal Info:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.Legal, myFontRegular, Brushes.Black, rect2);
						//Owner Lives at Property
						if (obj.OwnerLivesAtProperty)
							str_YesNo = "Yes";
						else
							str_YesNo = "No";
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Owner at Property:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(str_YesNo, myFontRegular, Brushes.Black, rect2);
						//Struck
						if (obj.Struck.ToLower() == "yes")
							str_YesNo = "Yes";
						else
							str_YesNo = "No";
						// str_YesNo was just set from Struck: only the text "yes", in any letter
						// case, prints Yes; anything else prints No.
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Struck:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(str_YesNo, myFontRegular, Brushes.Black, rect2);
						
						// OWNER INFORMATION
						rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height * 3),
									e.MarginBounds.Width / 2, int_RowHeight);
						e.Graphics.DrawString("Owner Information", myFontTitle, Brushes.Black, 
									new PointF(rect.Left, rect.Top));
						//Owner
						rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height * 2),
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Owner:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.OwnerName, myFontRegular, Brushes.Black, rect2);
						//Owner Address Line 1
						rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height),
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Owner Address:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.OwnerAddressStreet1, myFontRegular, Brushes.Black, rect2);
						//Owner Address Line 2
						if (obj.OwnerAddressStreet2 != "")
						{
							// The second street line takes a row only when it is not empty; when
							// it is empty, the city line and everything after move up one row.
							rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height),
										e.MarginBounds.Width / 2, int_RowHeight);
							rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
							e.Graphics.DrawString(obj.OwnerAddressStreet2, myFontRegular, Brushes.Black, rect2);
						}
						//Owner Address Line 3
						rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height),
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						// With city "A", state "B" and zip "C" this prints "A, B C"; with an empty
						// city it prints "B C", leaving out the comma.
						if (obj.OwnerAddressCity != "")
							e.Graphics.DrawString(obj.OwnerAddressCity + ", " + obj.OwnerAddressState
								+ " " + obj.OwnerAddressZip, myFontRegular, Brushes.Black, rect2);
						else
							e.Graphics.DrawString(obj.OwnerAddressState + " " + obj.OwnerAddressZip,
								myFontRegular, Brushes.Black, rect2);

						//PHYSICAL ADDRESS
						rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height * 3),
									e.MarginBounds.Width / 2, int_RowHeight);
						e.Graphics.DrawString("Physical Address", myFontTitle, Brushes.Black,
									new PointF(rect.Left, rect.Top));
						//Owner
						rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height * 2),
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Owner:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.OwnerName, myFontRegular, Brushes.Black, rect2);
						//Address
						rect = new Rectangle(e.MarginBounds.X, rect.Y + rect.Height,
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						e.Graphics.DrawString("Address:", myFontHeading, Brushes.Black, rect);
						e.Graphics.DrawString(obj.PhysicalAddressStreet1, myFontRegular, Brushes.Black, rect2);
						// Same rule as the owner address: the second street line only takes a row
						// when it has text.
						if (obj.PhysicalAddressStreet2 != "")
						{
							rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height),
										e.MarginBounds.Width / 2, int_RowHeight);
							rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
							e.Graphics.DrawString(obj.PhysicalAddressStreet2, myFontRegular, Brushes.Black, rect2);
						}
						rect = new Rectangle(e.MarginBounds.X, rect.Y + (rect.Height),
									e.MarginBounds.Width / 2, int_RowHeight);
						rect2 = new Rectangle(rect.X + int_ColumnWidth, rect.Y, rect.Width, rect.Height);
						if (obj.PhysicalAddressCity != "")
							e.Graphics.DrawString(obj.PhysicalAddressCity + ", " + obj.PhysicalAddressState
								+ " " + obj.PhysicalAddressZip, myFontRegular, Brushes.Black, rect2);
						else
							e.Graphics.DrawString(obj.PhysicalAddressState + " " + obj.PhysicalAddressZip,
								myFontRegular, Brushes.Black, rect2);

						obj.GetFirstImage();
						if (this.PrintType.Contains("Photos"))
						{
							// Photos are counted only after the sheet is drawn, so a property's
							// photos always follow its own sheet. With no images, the next branch
							// moves straight on to the next property.
							int_PhotoCount = obj.GetAllImages().Count;
							if (int_CurrentPhoto < int_PhotoCount)
							{
								bln_DrawPhoto = true;
								e.HasMorePages = true;
							}
							else
								moveToNextProperty = true;	
						}
						else
						{
							moveToNextProperty = true;
						}
					}
					// Photo state goes back to zero so the next property starts with its sheet.
					// HasMorePages is set only while rows remain, so the last property ends the
					// job.
					if (moveToNextProperty)
					{
						bln_DrawPhoto = false;
						int_PhotoCount = 0;
						int_CurrentPhoto = 0;
						int_CurrentProperty++;
						if (int_CurrentProperty < dg_Properties.Rows.Count)
							e.HasMorePages = true;
					}
				}
				lbl_Page.Text = int_CurrentPage.ToString() + " of " + int_TotalPages.ToString();
				// Fonts and the string format are created on every call, so they are released at
				// the end of every page.
				myFontTitle.Dispose();
				myFontHeading.Dispose();
				myFontRegular.Dispose();
				sfCenter.Dispose();
			}
			catch (Exception ex)
			{
				Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
			}
		}
		/// <summary>
		/// Returns the print column list held on Globals.obj_PropertyList. When that list is empty,
		/// it is first filled with three header texts. Matching elsewhere is by exact HeaderText,
		/// so a default only shows when a grid column carries exactly that header.
		/// </summary>
		private List<string> GetVisibleColumns()
		{
			if (Globals.obj_PropertyList.VisiblePrintColumns.Count == 0)
			{
				Globals.obj_PropertyList.VisiblePrintColumns.Add("Map Number");
				Globals.obj_PropertyList.VisiblePrintColumns.Add("Description");
				Globals.obj_PropertyList.VisiblePrintColumns.Add("Total Value");
			}
			return Globals.obj_PropertyList.VisiblePrintColumns;
		}
		/// <summary>
		/// Each call sets column visibility from the print list, draws the title and a header row,
		/// and then draws rows from int_CurrentRow until the next one would cross the bottom
		/// margin. Only visible columns are divided by the width sum, so with no matching header
		/// nothing is divided. In that case only the title prints, while rows are still used up.
		/// </summary>
		private void PrintPropertyList(PrintPageEventArgs e)
		{
			try
			{
				bool bln_Print = true;
				bool bln_Highlighted = false;
				int_TotalPages++;
				int int_RowHeight = 14;
				int int_X = 0;
				int int_Y = 0;
				int int_NumberOfVisibleCells = 0;
				int int_AllColumnWidths = 0;
				Rectangle rect;
				StringFormat sfCenter = new StringFormat();
				sfCenter.Alignment = StringAlignment.Center;
				Font myFontHeading = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point);
				Font myFontRegular = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point);
				if (PrintType.Contains("Highlighted"))
				{
					bln_Highlighted = true;
				}

				List<string> arr_VisibleColumns = GetVisibleColumns();
				foreach (DataGridViewColumn dgvc in this.dg_Properties.Columns)
				{
					// This changes the grid's own columns, not a copy; FormClosing puts them back.
					if (arr_VisibleColumns.Contains(dgvc.HeaderText))
					{
						dgvc.Visible = true;
						int_AllColumnWidths += dgvc.Width;
					}
					else
						dgvc.Visible = false;
				}
				if (txt_PrintoutName.Text != "")
				{
					// Half the top margin: with a 100-unit top margin the title starts at 50.
					rect = new Rectangle(e.MarginBounds.X, e.MarginBounds.Top / 2,
						e.MarginBounds.Width, e.MarginBounds.Height);
					e.Graphics.DrawString(txt_PrintoutName.Text, myFontHeading, Brushes.Black, rect, sfCenter);
				}
				foreach (DataGridViewColumn dgvc in this.dg_Properties.Columns)
				{
					if (dgvc.Visible)
					{
						// Visible columns share the margin width in proportion to their grid
						// widths. With a 1000-unit margin and widths 100, 300 and 100 (sum 500),
						// they print at 200, 600 and 200. Integer division can leave a few units
						// short of the right margin.
						int int_ColumnWidth = e.MarginBounds.Width * dgvc.Width / int_AllColumnWidths;
						rect = new Rectangle(e.MarginBounds.Left + int_X, e.MarginBounds.Y + int_Y, 
							int_ColumnWidth, int_RowHeight);
						e.Graphics.DrawRectangle(Pens.Black, rect);
						e.Graphics.DrawString(dgvc.HeaderText, myFontHeading, Brushes.Black, rect);
						int_X += int_ColumnWidth;
						int_NumberOfVisibleCells++;
					}
				}
				int_Y += int_RowHeight;
				// int_Y is measured from the top margin. With an 800-unit margin height and
				// 14-unit rows, the header takes 0 to 14 and data rows stop at the one starting at
				// 784, which gives 56 rows per page.
				while (int_CurrentRow < dg_Properties.Rows.Count)
				{
					if (int_Y + int_RowHeight > e.MarginBounds.Height)
					{
						e.HasMorePages = true;
						break;
					}
					DataGridViewRow dgvr = dg_Properties.Rows[int_CurrentRow];
					// A fresh format per row; its alignment is set cell by cell below.
					sfCenter = new StringFormat();
					// A row is printed only when some selected cell lies in it. Skipped rows still
					// advance int_CurrentRow but take no space on the page.
					if (bln_Highlighted)
					{
						bln_Print = false;
						foreach (DataGridViewCell dgvc in dg_Properties.SelectedCells)
						{
							if (dgvc.RowIndex == dgvr.Index)
							{
								bln_Print = true;
								break;
							}
						}
					}
					if (bln_Print)
					{
						int_X = 0;
						int_NumberOfVisibleCells = 0;
						foreach (DataGridViewColumn dgvc in this.dg_Properties.Columns)
						{
							if (dgvc.Visible)
							{
								int int_ColumnWidth = e.MarginBounds.Width * dgvc.Width / int_AllColumnWidths;
								rect = new Rectangle(e.MarginBounds.Left + int_X, e.MarginBounds.Y + int_Y,
									int_ColumnWidth, int_RowHeight);
								e.Graphics.DrawRectangle(Pens.Black, rect);
								// A null value becomes an empty string. Cells Globals.IsNumeric
								// accepts are right-aligned and the rest left-aligned.
								string str = Convert.ToString(this.dg_Properties[dgvc.Index, dgvr.Index].Value);
								if (Globals.IsNumeric(str))
									sfCenter.Alignment = StringAlignment.Far;
								else
									sfCenter.Alignment = StringAlignment.Near;
								e.Graphics.DrawString(str, myFontRegular, 
									Brushes.Black, rect, sfCenter);
								int_X += int_ColumnWidth;
								int_NumberOfVisibleCells++;
							}
						}
						int_Y += int_RowHeight;
					}
					int_CurrentRow++;
				}
				lbl_Page.Text = int_CurrentPage.ToString() + " of " + int_TotalPages.ToString();
			}
			catch (Exception ex)
			{
				Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Same page flow as the list, with three differences. Column widths are scaled against the
		/// grid control's own width, the PrintType text is printed as a subtitle, and a totals row
		/// follows the last data row. With a grid 800 wide, a 200-wide column and a 1000-unit
		/// margin, the column prints 250 wide. Visible columns that do not fill the grid leave the
		/// table narrower than the margin.
		/// </summary>
		private void PrintReport(PrintPageEventArgs e)
		{
			try
			{
				bool bln_Print = true;
				int_TotalPages++;
				int int_RowHeight = 14;
				int int_X = 0;
				int int_Y = 0;
				int int_NumberOfVisibleCells = 0;
				Rectangle rect;
				StringFormat sfCenter = new StringFormat();
				sfCenter.Alignment = StringAlignment.Center;
				Font myFontHeading = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point);
				Font myFontRegular = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point);

				if (txt_PrintoutName.Text != "")
				{
					rect = new Rectangle(e.MarginBounds.X, e.MarginBounds.Top / 2,
						e.MarginBounds.Width, e.MarginBounds.Height);
					e.Graphics.DrawString(txt_PrintoutName.Text, myFontHeading, Brushes.Black, rect, sfCenter);
				}
				// The PrintType text goes centred 24 units above the top margin, below the
				// printout name drawn at half the top margin.
				rect = new Rectangle(e.MarginBounds.X, e.MarginBounds.Top - 24,
					e.MarginBounds.Width, e.MarginBounds.Height);
				e.Graphics.DrawString(PrintType, myFontHeading, Brushes.Black, rect, sfCenter);
				foreach (DataGridViewColumn dgvc in dg_Properties.Columns)
				{
					if (dgvc.Visible)
					{
						int int_ColumnWidth = e.MarginBounds.Width * dgvc.Width / dg_Properties.Width;
						rect = new Rectangle(e.MarginBounds.Left + int_X, e.MarginBounds.Y + int_Y,
							int_ColumnWidth, int_RowHeight);
						e.Graphics.DrawRectangle(Pens.Black, rect);
						// Money columns, picked by data property name, are right-aligned here and
						// in the data and totals rows.
						if (dgvc.DataPropertyName == "Redeemed" || dgvc.DataPropertyName == "Bought" || dgvc.DataPropertyName == "NetProfit")
							sfCenter.Alignment = StringAlignment.Far;
						else
							sfCenter.Alignment = StringAlignment.Near;
						e.Graphics.DrawString(dgvc.HeaderText, myFontHeading, Brushes.Black, rect, sfCenter);
						int_X += int_ColumnWidth;
						int_NumberOfVisibleCells++;
					}
				}
				int_Y += int_RowHeight;
				while (int_CurrentRow < dg_Properties.Rows.Count)
				{
					if (int_Y + int_RowHeight > e.MarginBounds.Height)
					{
						e.HasMorePages = true;
						break;
					}
					DataGridViewRow dgvr = dg_Properties.Rows[int_CurrentRow];
					sfCenter = new StringFormat();
					// Always true in this layout; every row is printed.
					if (bln_Print)
					{
						int_X = 0;
						int_NumberOfVisibleCells = 0;
						foreach (DataGridViewColumn dgvc in dg_Properties.Columns)
						{
							if (dgvc.Visible)
							{
								int int_ColumnWidth = e.MarginBounds.Width * dgvc.Width / dg_Properties.Width;
								rect = new Rectangle(e.MarginBounds.Left + int_X, e.MarginBounds.Y + int_Y,
									int_ColumnWidth, int_RowHeight);
								e.Graphics.DrawRectangle(Pens.Black, rect);
								string str;
								if (dg_Properties[dgvc.Index, dgvr.Index].Value != null)
									str = dg_Properties[dgvc.Index, dgvr.Index].Value.ToString();
								else
									str= "";
								// A null cell keeps its border but gets no text.
								if (dg_Properties[dgvc.Index, dgvr.Index].Value != null)
								{
									if (dgvc.DataPropertyName == "Redeemed" || dgvc.DataPropertyName == "Bought" || dgvc.DataPropertyName == "NetProfit")
									{
										sfCenter.Alignment = StringAlignment.Far;
										// Whole dollars: 1234.56 prints as "$1,235". The value
										// must convert to decimal.
										e.Graphics.DrawString(Convert.ToDecimal(dg_Properties[dgvc.Index, dgvr.Index].Value).ToString("$#,##0"), myFontRegular,
										Brushes.Black, rect, sfCenter);
									}
									else
									{
										sfCenter.Alignment = StringAlignment.Near;
										e.Graphics.DrawString(dg_Properties[dgvc.Index, dgvr.Index].Value.ToString(), myFontRegular,
										Brushes.Black, rect, sfCenter);
									}
								}
								int_X += int_ColumnWidth;
								int_NumberOfVisibleCells++;
							}
						}
						int_Y += int_RowHeight;
					}
					int_CurrentRow++;
				}

				//DRAW THE TOTALS ROW
				// The totals row goes on the last page only, and a full last page leaves it for a page of
				// its own.
				if (int_Y + int_RowHeight > e.MarginBounds.Height)
					e.HasMorePages = true;
				// The totals row sits directly under the last data row. When the extra page is
				// taken, the header is redrawn, no rows remain, and the totals sit right under the
				// header. "Total:" goes in the first visible column, the one starting at int_X
				// zero.
				int_X = 0;
				int_NumberOfVisibleCells = 0;
				foreach (DataGridViewColumn dgvc in dg_Properties.Columns)
				{
					if (dgvc.Visible && !e.HasMorePages)
					{
						int int_ColumnWidth = e.MarginBounds.Width * dgvc.Width / dg_Properties.Width;
						rect = new Rectangle(e.MarginBounds.Left + int_X, e.MarginBounds.Y + int_Y,
							int_ColumnWidth, int_RowHeight);
						e.Graphics.DrawRectangle(Pens.Black, rect);
						if(int_X == 0)
							e.Graphics.DrawString("Total:", myFontHeading, Brushes.Black, rect);
						// The amounts right-align under their columns and use the bold heading
						// font.
						sfCenter.Alignment = StringAlignment.Far;
						if (dgvc.DataPropertyName == "Bought")
						{
							e.Graphics.DrawString(obj_Report.BoughtTotal.ToString("$#,##0"), myFontHeading,
							Brushes.Black, rect, sfCenter);
						}
						else if (dgvc.DataPropertyName == "Redeemed")
						{
							e.Graphics.DrawString(obj_Report.RedeemedTotal.ToString("$#,##0"), myFontHeading,
							Brushes.Black, rect, sfCenter);
						}
						else if (dgvc.DataPropertyName == "NetProfit")
						{
							e.Graphics.DrawString(obj_Report.NetProfitTotal.ToString("$#,##0"), myFontHeading,
							Brushes.Black, rect, sfCenter);
						}

						int_X += int_ColumnWidth;
						int_NumberOfVisibleCells++;
					}
				}

				lbl_Page.Text = int_CurrentPage.ToString() + " of " + int_TotalPages.ToString();
			}
			catch (Exception ex)
			{
				Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
			}
		}

		/// <summary>
		/// Column list with fixed widths instead of proportional ones. Columns are picked by Name,
		/// not by Visible: five names are always left out. A tenth of the margin width is the base
		/// width; col_Notes2 gets 2.5 tenths and col_OwnerLives half a tenth. With a 1000-unit
		/// margin those are 100, 250 and 50.
		/// </summary>
		private void PrintPropertyList_Old(PrintPageEventArgs e)
		{
			try
			{
				bool bln_Print = true;
				bool bln_Highlighted = false;
				int_TotalPages++;
				int int_RowHeight = 14;
				int int_X = 0;
				int int_Y = 0;
				int int_NumberOfVisibleCells = 0;
				List<int> arr_ColumnWidths = new List<int>();
				Rectangle rect;
				int int_Wide = 10;
				StringFormat sfCenter = new StringFormat();
				sfCenter.Alignment = StringAlignment.Center;
				Font myFontHeading = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point);
				Font myFontRegular = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point);
				if (PrintType.Contains("Highlighted"))
				{
					bln_Highlighted = true;
				}

				if (txt_PrintoutName.Text != "")
				{
					rect = new Rectangle(e.MarginBounds.X, e.MarginBounds.Top / 2,
						e.MarginBounds.Width, e.MarginBounds.Height);
					e.Graphics.DrawString(txt_PrintoutName.Text, myFontHeading, Brushes.Black, rect, sfCenter);
				}
				// Widths are stored in column order and read back by a running count, so all three
				// loops must leave out the same names or the widths fall out of step.
				foreach (DataGridViewColumn dgvc in this.dg_Properties.Columns)
				{
					if (dgvc.Name != "col_Seq" && dgvc.Name != "col_Notes" &&
						dgvc.Name != "col_County" && dgvc.Name != "col_TotalValue" &&
						dgvc.Name != "col_SoldFor")
					{
						if (dgvc.Name == "col_Notes2")
							arr_ColumnWidths.Add(Convert.ToInt32(e.MarginBounds.Width / int_Wide * 2.5));
						else if (dgvc.Name == "col_OwnerLives")
							arr_ColumnWidths.Add(e.MarginBounds.Width / int_Wide / 2);
						else
							arr_ColumnWidths.Add(e.MarginBounds.Width / int_Wide);
					}
				}
				foreach (DataGridViewColumn dgvc in this.dg_Properties.Columns)
				{
					if (dgvc.Name != "col_Seq" && dgvc.Name != "col_Notes" &&
						dgvc.Name != "col_County" && dgvc.Name != "col_TotalValue" &&
						dgvc.Name != "col_SoldFor")
					{
						int int_ColumnWidth = arr_ColumnWidths[int_NumberOfVisibleCells];
						rect = new Rectangle(e.MarginBounds.Left + int_X, e.MarginBounds.Y + int_Y, 
							int_ColumnWidth, int_RowHeight);
						e.Graphics.DrawRectangle(Pens.Black, rect);
						e.Graphics.DrawString(dgvc.HeaderText, myFontHeading, Brushes.Black, rect);
						int_X += int_ColumnWidth;
						int_NumberOfVisibleCells++;
					}
				}
				int_Y += int_RowHeight;
				// Same page break, highlighted-row filter and alignment rules as
				// PrintPropertyList.
				while (int_CurrentRow < dg_Properties.Rows.Count)
				{
					if (int_Y + int_RowHeight > e.MarginBounds.Height)
					{
						e.HasMorePages = true;
						break;
					}
					DataGridViewRow dgvr = dg_Properties.Rows[int_CurrentRow];
					sfCenter = new StringFormat();
					if (bln_Highlighted)
					{
						bln_Print = false;
						foreach (DataGridViewCell dgvc in dg_Properties.SelectedCells)
						{
							if (dgvc.RowIndex == dgvr.Index)
							{
								bln_Print = true;
								break;
							}
						}
					}
					if (bln_Print)
					{
						int_X = 0;
						int_NumberOfVisibleCells = 0;
						foreach (DataGridViewColumn dgvc in this.dg_Properties.Columns)
						{
							if (dgvc.Name != "col_Seq" && dgvc.Name != "col_Notes" &&
								dgvc.Name != "col_County" && dgvc.Name != "col_TotalValue" &&
								dgvc.Name != "col_SoldFor")
							{
								int int_ColumnWidth = arr_ColumnWidths[int_NumberOfVisibleCells];
								rect = new Rectangle(e.MarginBounds.Left + int_X, e.MarginBounds.Y + int_Y,
									int_ColumnWidth, int_RowHeight);
								e.Graphics.DrawRectangle(Pens.Black, rect);
								string str = Convert.ToString(dg_Properties[dgvc.Index, dgvr.Index].Value);
								if (Globals.IsNumeric(str))
									sfCenter.Alignment = StringAlignment.Far;
								else
									sfCenter.Alignment = StringAlignment.Near;
								e.Graphics.DrawString(str, myFontRegular, 
									Brushes.Black, rect, sfCenter);
								int_X += int_ColumnWidth;
								int_NumberOfVisibleCells++;
							}
						}
						int_Y += int_RowHeight;
					}
					int_CurrentRow++;
				}
				lbl_Page.Text = int_CurrentPage.ToString() + " of " + int_TotalPages.ToString();
			}
			catch (Exception ex)
			{
				Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
			}
		}

		#endregion
		#region Toolstrip

		private void btn_FirstPage_Click(object sender, EventArgs e)
		{
			try
			{
				int_CurrentPage = 1;
				// StartPage is zero-based, so page 1 is index 0.
				this.printPreviewControl1.StartPage = int_CurrentPage - 1;
				lbl_Page.Text = int_CurrentPage.ToString() + " of " + int_TotalPages.ToString();
			}
			catch (Exception ex)
			{
				Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
			}
		}
		private void btn_PreviousPage_Click(object sender, EventArgs e)
		{
			try
			{
				// Previous and Next stay within 1 and int_TotalPages, and the label is refreshed
				// even when the page does not change.
				if (int_CurrentPage > 1)
				{
					int_CurrentPage--;
					this.printPreviewControl1.StartPage = int_CurrentPage - 1;
				}
				lbl_Page.Text = int_CurrentPage.ToString() + " of " + int_TotalPages.ToString();
			}
			catch (Exception ex)
			{
				Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
			}
		}
		private void btn_NextPage_Click(object sender, EventArgs e)
		{
			try
			{
				if (int_CurrentPage < int_TotalPages)
				{
					int_CurrentPage++;
					this.printPreviewControl1.StartPage = int_CurrentPage - 1;
				}
				lbl_Page.Text = int_CurrentPage.ToString() + " of " + int_TotalPages.ToString();
			}
			catch (Exception ex)
			{
				Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
			}
		}
		private void btn_LastPage_Click(object sender, EventArgs e)
		{
			try
			{
				int_CurrentPage = int_TotalPages;
				this.printPreviewControl1.StartPage = int_CurrentPage - 1;
				lbl_Page.Text = int_CurrentPage.ToString() + " of " + int_TotalPages.ToString();
			}
			catch (Exception ex)
			{
				Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
			}
		}
		private void btn_ZoomIn_Click(object sender, EventArgs e)
		{
			// Each step multiplies the zoom, so steps compound: from 0.3, In gives 0.33 and then
			// 0.363. One In followed by one Out ends at 0.297, not 0.3.
			printPreviewControl1.Zoom *= 1.1d;
		}
		private void btn_ZoomOut_Click(object sender, EventArgs e)
		{
			printPreviewControl1.Zoom *= 0.9d;
		}
		private void btn_Print_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog works on the document's printer settings. The landscape flag is
				// copied onto the printer's default page settings so the dialog opens in the
				// orientation the preview shows.
				PrintDialog printDialog = new PrintDialog();
				printDialog.UseEXDialog = true;
				printDialog.PrinterSettings = this.printDocument1.PrinterSettings;
				if (this.printDocument1.DefaultPageSettings.Landscape)
					printDialog.PrinterSettings.DefaultPageSettings.Landscape = true;
				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					this.printDocument1.PrinterSettings = printDialog.PrinterSettings;
					// The preview pass left the cursors at the end of the data; they go back to
					// the start so the printer run draws the same pages again from the top.
					int_TotalPages = 0;
					int_CurrentRow = 0;
					int_CurrentPage = 1;
					int_CurrentProperty = 0;
					int_CurrentPhoto = 0;
					// The preview control leaves its own controller on the document, which would
					// print into the preview again: the printer gets its own controller.
					this.printDocument1.PrintController = new BitmapPrintController();
					this.printDocument1.Print();
				}
			}
			catch (Exception ex)
			{
				Globals.ThrowError(ex, MethodBase.GetCurrentMethod().Name);
			}
		}
		/// <summary>
		/// The counters are reset before the preview is invalidated, because rebuilding the pages
		/// calls PrintPage, which reads them. Reassigning the document after invalidating makes the
		/// control render again.
		/// </summary>
		private void RefreshPreview()
		{
			int_TotalPages = 0;
			int_CurrentRow = 0;
			int_CurrentPage = 1;
			printPreviewControl1.StartPage = int_CurrentPage - 1;
			int_CurrentProperty = 0;
			int_CurrentPhoto = 0;
			printPreviewControl1.InvalidatePreview();
			printPreviewControl1.Document = printDocument1;
		}
		private void btn_RotateCanvas_Click(object sender, EventArgs e)
		{
			// A new orientation changes MarginBounds and so every layout; the preview is rebuilt
			// to match.
			this.printDocument1.DefaultPageSettings.Landscape = 
				!printDocument1.DefaultPageSettings.Landscape;
			RefreshPreview();
		}
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			RefreshPreview();
		}
		private void btn_ChooseColumns_Click(object sender, EventArgs e)
		{
			// Called so the three default headers are in place before the chooser opens on the
			// grid.
			GetVisibleColumns();
			ColumnChooserForm frm = new ColumnChooserForm(this.dg_Properties);
			frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			// The preview is rebuilt only when the chooser returns OK; the chooser is disposed
			// either way.
			if (frm.ShowDialog() == DialogResult.OK)
			{
				RefreshPreview();
			}
			frm.Dispose();
		}
		#endregion

		/// <summary>
		/// Reports captured no snapshot at load, so they are skipped. A column is made visible when
		/// its header text was in the snapshot, which includes any column sharing a header with one
		/// that was visible.
		/// </summary>
		private void PrintPreviewForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!PrintType.Contains("Report"))
			{
				foreach (DataGridViewColumn dgvc in dg_Properties.Columns)
				{
					if (arr_PreviousVisibleColumns.Contains(dgvc.HeaderText))
						dgvc.Visible = true;
					else
						dgvc.Visible = false;
				}
			}
		}

		/// <summary>
		/// Sends each page to the printer as a picture. Mono's printer graphics leave out text drawn
		/// into a small rectangle, such as a list cell, so the page is drawn on a bitmap the way the
		/// preview draws it, at three pixels to the hundredth of an inch.
		/// </summary>
		private class BitmapPrintController : StandardPrintController
		{
			/// <summary>
			/// Printer graphics from the base controller, kept from OnStartPage until OnEndPage
			/// copies the page onto it.
			/// </summary>
			private Graphics obj_Printer;
			/// <summary>
			/// Page image for the current page, created in OnStartPage and disposed in OnEndPage.
			/// </summary>
			private Bitmap bmp_Page;
			/// <summary>
			/// Page size in hundredths of an inch after the landscape swap; the bitmap is three
			/// times this in each direction.
			/// </summary>
			private Size sz_Page;

			/// <summary>
			/// The graphics returned here become e.Graphics in PrintPage, so every layout draws
			/// onto the bitmap and not the printer. The white fill gives the page an opaque
			/// background, and the 3-to-1 scale lets layouts keep using hundredths of an inch.
			/// </summary>
			public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
			{
				obj_Printer = base.OnStartPage(document, e);
				// Mono gives the portrait page bounds for a landscape page too
				sz_Page = e.PageSettings.Landscape ? new Size(e.PageBounds.Height, e.PageBounds.Width) : e.PageBounds.Size;
				// An 850 by 1100 portrait page gives a 2550 by 3300 pixel bitmap; the same page in
				// landscape gives 3300 by 2550.
				bmp_Page = new Bitmap(sz_Page.Width * 3, sz_Page.Height * 3);
				Graphics obj_Page = Graphics.FromImage(bmp_Page);
				obj_Page.Clear(Color.White);
				obj_Page.ScaleTransform(3, 3);
				return obj_Page;
			}

			/// <summary>
			/// The bitmap's graphics, the same object handed out by OnStartPage, is disposed first
			/// to finish drawing. The bitmap is then scaled into the page rectangle on the printer
			/// and released. The base call comes last to close the printer page.
			/// </summary>
			public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
			{
				e.Graphics.Dispose();
				obj_Printer.DrawImage(bmp_Page, new Rectangle(Point.Empty, sz_Page));
				bmp_Page.Dispose();
				base.OnEndPage(document, e);
			}
		}

		#region Designer

		/// <summary>
		/// The designer-created components are released with the form; the grid assigned from
		/// outside is not in that container.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
		/// <summary>
		/// Builds the toolbar in the order its items appear and wires printDocument1's PrintPage to
		/// the dispatcher; the preview control fills the area below the toolbar.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreviewForm));
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_Print = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_FirstPage = new System.Windows.Forms.ToolStripButton();
            this.btn_PreviousPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lbl_Page = new System.Windows.Forms.ToolStripLabel();
            this.btn_NextPage = new System.Windows.Forms.ToolStripButton();
            this.btn_LastPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_ZoomIn = new System.Windows.Forms.ToolStripButton();
            this.btn_ZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_RotateCanvas = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.txt_PrintoutName = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.btn_ChooseColumns = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl1.Location = new System.Drawing.Point(0, 25);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(977, 724);
            this.printPreviewControl1.TabIndex = 0;
            // Zoom In and Out multiply the zoom, which Mono reports as 0 while it fits the page itself
            this.printPreviewControl1.Zoom = 0.3D;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_Print,
            this.toolStripSeparator1,
            this.btn_FirstPage,
            this.btn_PreviousPage,
            this.toolStripLabel1,
            this.lbl_Page,
            this.btn_NextPage,
            this.btn_LastPage,
            this.toolStripSeparator2,
            this.btn_ZoomIn,
            this.btn_ZoomOut,
            this.toolStripSeparator3,
            this.btn_RotateCanvas,
            this.toolStripLabel2,
            this.txt_PrintoutName,
            this.toolStripButton1,
            this.btn_ChooseColumns});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(977, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_Print
            // 
            this.btn_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_Print.Image = global::PropertyManager.Properties.Resources.printer1;
            this.btn_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_Print.Name = "btn_Print";
            this.btn_Print.Size = new System.Drawing.Size(23, 22);
            this.btn_Print.Text = "Print";
            this.btn_Print.Click += new System.EventHandler(this.btn_Print_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_FirstPage
            // 
            this.btn_FirstPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_FirstPage.Image = global::PropertyManager.Properties.Resources.media_beginning;
            this.btn_FirstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_FirstPage.Name = "btn_FirstPage";
            this.btn_FirstPage.Size = new System.Drawing.Size(23, 22);
            this.btn_FirstPage.Text = "First Page";
            this.btn_FirstPage.Click += new System.EventHandler(this.btn_FirstPage_Click);
            // 
            // btn_PreviousPage
            // 
            this.btn_PreviousPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_PreviousPage.Image = global::PropertyManager.Properties.Resources.media_step_back;
            this.btn_PreviousPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_PreviousPage.Name = "btn_PreviousPage";
            this.btn_PreviousPage.Size = new System.Drawing.Size(23, 22);
            this.btn_PreviousPage.Text = "Previous Page";
            this.btn_PreviousPage.Click += new System.EventHandler(this.btn_PreviousPage_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(36, 22);
            this.toolStripLabel1.Text = "Page:";
            // 
            // lbl_Page
            // 
            this.lbl_Page.Name = "lbl_Page";
            this.lbl_Page.Size = new System.Drawing.Size(36, 22);
            this.lbl_Page.Text = "1 of 1";
            // 
            // btn_NextPage
            // 
            this.btn_NextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_NextPage.Image = global::PropertyManager.Properties.Resources.media_step_forward;
            this.btn_NextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_NextPage.Name = "btn_NextPage";
            this.btn_NextPage.Size = new System.Drawing.Size(23, 22);
            this.btn_NextPage.Text = "Next Page";
            this.btn_NextPage.Click += new System.EventHandler(this.btn_NextPage_Click);
            // 
            // btn_LastPage
            // 
            this.btn_LastPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btn_LastPage.Image = global::PropertyManager.Properties.Resources.media_end;
            this.btn_LastPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_LastPage.Name = "btn_LastPage";
            this.btn_LastPage.Size = new System.Drawing.Size(23, 22);
            this.btn_LastPage.Text = "Last Page";
            this.btn_LastPage.Click += new System.EventHandler(this.btn_LastPage_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_ZoomIn
            // 
            this.btn_ZoomIn.Image = global::PropertyManager.Properties.Resources.zoom_in;
            this.btn_ZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ZoomIn.Name = "btn_ZoomIn";
            this.btn_ZoomIn.Size = new System.Drawing.Size(72, 22);
            this.btn_ZoomIn.Text = "Zoom In";
            this.btn_ZoomIn.Click += new System.EventHandler(this.btn_ZoomIn_Click);
            // 
            // btn_ZoomOut
            // 
            this.btn_ZoomOut.Image = global::PropertyManager.Properties.Resources.zoom_out;
            this.btn_ZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ZoomOut.Name = "btn_ZoomOut";
            this.btn_ZoomOut.Size = new System.Drawing.Size(82, 22);
            this.btn_ZoomOut.Text = "Zoom Out";
            this.btn_ZoomOut.ToolTipText = "Zoom Out";
            this.btn_ZoomOut.Click += new System.EventHandler(this.btn_ZoomOut_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btn_RotateCanvas
            // 
            this.btn_RotateCanvas.Image = global::PropertyManager.Properties.Resources.redo;
            this.btn_RotateCanvas.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_RotateCanvas.Name = "btn_RotateCanvas";
            this.btn_RotateCanvas.Size = new System.Drawing.Size(127, 22);
            this.btn_RotateCanvas.Text = "Portrait/Landscape";
            this.btn_RotateCanvas.Click += new System.EventHandler(this.btn_RotateCanvas_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(88, 22);
            this.toolStripLabel2.Text = "Name Printout:";
            // 
            // txt_PrintoutName
            // 
            this.txt_PrintoutName.Name = "txt_PrintoutName";
            this.txt_PrintoutName.Size = new System.Drawing.Size(100, 25);
            this.txt_PrintoutName.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::PropertyManager.Properties.Resources.refresh;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Refresh Preview";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // btn_ChooseColumns
            // 
            this.btn_ChooseColumns.Image = global::PropertyManager.Properties.Resources.table_selection_column;
            this.btn_ChooseColumns.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ChooseColumns.Name = "btn_ChooseColumns";
            this.btn_ChooseColumns.Size = new System.Drawing.Size(118, 22);
            this.btn_ChooseColumns.Text = "Choose Columns";
            this.btn_ChooseColumns.Click += new System.EventHandler(this.btn_ChooseColumns_Click);
            // 
            // PrintPreviewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(977, 749);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrintPreviewForm";
            this.Text = "Print Preview";
            this.Load += new System.EventHandler(this.PrintPreviewForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintPreviewForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
		#region Designer Controls

		private PrintPreviewControl printPreviewControl1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private ToolStrip toolStrip1;
		private ToolStripButton btn_Print;
		private ToolStripButton btn_ZoomIn;
		private ToolStripButton btn_ZoomOut;
		private ToolStripButton btn_FirstPage;
		private ToolStripButton btn_PreviousPage;
		private ToolStripLabel toolStripLabel1;
		/// <summary>
		/// Shows the "n of m" page text, rewritten by every print method and navigation button.
		/// </summary>
		private ToolStripLabel lbl_Page;
		private ToolStripButton btn_NextPage;
		private ToolStripButton btn_LastPage;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton btn_RotateCanvas;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripLabel toolStripLabel2;
		/// <summary>
		/// Its text, when not empty, is printed as the title on every page of every layout.
		/// </summary>
		private ToolStripTextBox txt_PrintoutName;
        /// <summary>
        /// Rebuilds the preview from the first row with the current settings and printout name.
        /// </summary>
        private ToolStripButton toolStripButton1;
        private ToolStripButton btn_ChooseColumns;
		/// <summary>
		/// InitializeComponent does not create this grid, so it has to be assigned before the form
		/// loads. Load reads its columns, and every layout reads its rows, column widths and
		/// selection.
		/// </summary>
		public DataGridView dg_Properties;
		private System.ComponentModel.IContainer components = null;

		#endregion
	}
}
