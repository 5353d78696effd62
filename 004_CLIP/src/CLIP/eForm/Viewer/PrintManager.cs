/*
 * Prints the viewer's form document through one PrintDocument, either after a print dialog or
 * straight to a named printer. Both entry points store an inclusive 1-based page range in shared
 * fields and then call Print. The framework then raises BeginPrint, which resets the running index
 * and flags the form as printing. It raises PrintPage once per page until HasMorePages is false,
 * and finally EndPrint, which clears the flag and raises PrintComplete or PrintCancel. Each
 * PrintPage call picks its page through the designer-version rules in GetPrintTargetPage and
 * renders it in layers onto the printer graphics.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Reflection;
using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;
using ZalraRia.eForm.Base.ValueTypes;

namespace CLIP.eForm.Viewer
{
	internal class PrintManager
	{
		/// <summary>
		/// Subscribers receive the document name and the method string. PrintComplete fires from
		/// OnEndPrint for a job that was not cancelled. PrintCancel fires both when the dialog is
		/// dismissed and when a job ends cancelled.
		/// </summary>
		public delegate void eFormPrintEventHandler(System.Object sender, eFormPrintEventArgs args);
		public event eFormPrintEventHandler PrintComplete;
		public event eFormPrintEventHandler PrintCancel;
		
        private Viewer viewer;

		private PrintDialog printDialog;
		private PrintDocument printDocument;

		/// <summary>
		/// Inclusive page range read by OnBeginPrint and GetPrintTargetPage, holding -1 until an
		/// entry point sets it. printCurrentPageIndex is the running position and advances once per
		/// printed page.
		/// </summary>
		private int printStartPageIndex = -1;
		private int printEndPageIndex = -1;
		private int printCurrentPageIndex;
        /// <summary>
        /// Decides which PrintComplete arguments OnEndPrint builds: "PRINT" for the dialog path,
        /// and "PRINT_BY_PRINTER_NAME" plus printerName for the direct path.
        /// </summary>
        private string runAsPrintMethod = string.Empty;
        private string printerName = string.Empty;

        private bool isPreview;

		public PrintManager(Viewer viewer)
		{
			this.viewer = viewer;
			InitializePrintDialog();
			InitializePrintDocument();
		}

		internal void Print()
		{
            runAsPrintMethod = "PRINT";

			// The dialog was built before printDocument existed, so the document is bound here.
			// This also makes the dialog's choices land in printDocument's printer settings, which
			// the SomePages case reads.
			printDialog.Document = printDocument;

			if (DialogResult.OK == printDialog.ShowDialog(viewer))
			{
				switch (printDialog.PrinterSettings.PrintRange)
				{
					case System.Drawing.Printing.PrintRange.AllPages:
						printStartPageIndex = 1;
						printEndPageIndex = this.viewer.FormDocument.Form.GetTotalPrintingPageCount();
						break;

					// Version 2.5 maps the displayed page to its print order through the page
					// manager. Other versions ask the viewer for the display print index. In both
					// cases start and end become the same single page.
					case System.Drawing.Printing.PrintRange.CurrentPage:                        
						Boolean isPageException = false;

						// 페이지 인쇄범위 예외처리.
						// 버전에 따라 변경된 viewer 의 페이지 인덱스 접근 중 한 부분 (파일출력 예외처리)
						if (this.viewer.FormDocument.DesignerVersion == 2.5f)
						{
							printStartPageIndex = printEndPageIndex = this.viewer.FormDocument.Form.PageManager.GetOrderExceptCurrentPageWhenPrintingByRealPageIndex(viewer.GetDisplayPageIndex());
						}
						else
						{
							printStartPageIndex = printEndPageIndex = this.viewer.GetDisplayPrintIndex();
						}

						// 문서인쇄에서 예외처리
						Page currentPage = viewer.FormDocument.Form.PageManager.GetPage(viewer.GetDisplayPageIndex() - 1);
						// The display page index is 1-based, hence the -1 for the page manager
						// lookup. A page flagged as excluded from printing forces the start to 0.
						if(currentPage != null)
							isPageException = currentPage.ExceptCurrentPageWhenPrinting;

						if(isPageException)
						{
							printStartPageIndex = 0;
						}

						// A start of 0, whether from the exclusion above or from the mapping
						// itself, stops here with an error message. Nothing prints and PrintCancel
						// is not raised.
						if(printStartPageIndex == 0)
						{
							MessageBox.Show("현재 페이지는 인쇄할 수 없는 페이지 입니다.", "오류",MessageBoxButtons.OK);
							return;
						}

						break;

					case System.Drawing.Printing.PrintRange.SomePages:
						printStartPageIndex = printDocument.DefaultPageSettings.PrinterSettings.FromPage;
						printEndPageIndex = printDocument.DefaultPageSettings.PrinterSettings.ToPage;
						break;

					// The dialog leaves AllowSelection at its default of false, so this case sets
					// no range.
					case System.Drawing.Printing.PrintRange.Selection:                        
						break;
				}

				// Print blocks while the framework raises BeginPrint, then PrintPage once per
				// page, then EndPrint.
				printDocument.Print();
			}
			else
			{
				// Dismissing the dialog reports the cancel with an empty method string, unlike a
				// cancelled job, which passes runAsPrintMethod.
				if (PrintCancel != null)
					PrintCancel(this, new eFormPrintEventArgs(this.viewer.FormDocument.Name, ""));
			}
		}

        /// <summary>
        /// Prints every page with no dialog. An empty name resolves to the default printer. A name
        /// matching no installed printer throws ArgumentException, with a separate message when no
        /// name was given and the default lookup came back empty.
        /// </summary>
        internal void PrintByPrinterName(string printerName)
        {
            Trace.WriteLine(string.Format("CLIP DEBUG - PrintManager : PrintByPrinterName({0}) Start", printerName));

            this.printerName = printerName;
            this.runAsPrintMethod = "PRINT_BY_PRINTER_NAME";
            
            var targetPrintName = this.GetPrinterName(printerName);

            Trace.WriteLine(string.Format("CLIP DEBUG - PrintManager : PrintByPrinterName TargetPrintName({0}) ", targetPrintName));

            if (string.IsNullOrEmpty(targetPrintName))
            {
                if (string.IsNullOrEmpty(printerName))
                {
                    throw (new System.ArgumentException(Resource.msg_err_viewer_25));
                }

                throw (new System.ArgumentException(string.Format(Resource.msg_err_viewer_26, printerName)));
            }

            this.printStartPageIndex = 1;
            // The end is the count over all page types. GetPrintTargetPage narrows it further for
            // designer versions 1 and 2.
            this.printEndPageIndex = this.viewer.FormDocument.Form.PageManager.GetAllPageTypePageCount();

            Trace.WriteLine(string.Format("CLIP DEBUG - PrintManager : PrintByPrinterName StartPageIndex({0}), EndPageIndex({1})", printStartPageIndex.ToString(), printEndPageIndex.ToString()));

            this.printDocument.PrinterSettings.PrinterName = targetPrintName;            
            this.printDocument.Print();
        }

        /// <summary>
        /// Returns the default printer's name for an empty argument. Otherwise it returns the
        /// installed printer whose name equals the argument exactly, using a case-sensitive ordinal
        /// comparison, or an empty string when none matches.
        /// </summary>
        private string GetPrinterName(string printerName = "")
        {
            var printerSettings = new System.Drawing.Printing.PrinterSettings();

            if (string.IsNullOrEmpty(printerName))
            {
                return printerSettings.PrinterName;
            }

            foreach (string eachPrinterName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                printerSettings.PrinterName = eachPrinterName;

                if (printerName.Equals(eachPrinterName))
                {
                    return eachPrinterName;
                }
            }

            return string.Empty;
        }

		/// <summary>
		/// Hooks the three events that Print relies on. The handlers share state through the index
		/// fields.
		/// </summary>
		private void InitializePrintDocument()
		{
			printDocument = new PrintDocument();
			printDocument.PrintPage += new PrintPageEventHandler(OnPrintPage);
			printDocument.BeginPrint += new PrintEventHandler(OnBeginPrint);
			printDocument.EndPrint += new PrintEventHandler(OnEndPrint);
		}

		private void InitializePrintDialog()
		{
			printDialog = new PrintDialog();
			printDialog.AllowCurrentPage = true;
			printDialog.AllowSomePages = true;
			printDialog.Document = printDocument;
			printDialog.UseEXDialog = true;
		}

		/// <summary>
		/// Sets the orientation from the form and zeroes the margins, which leaves placement to the
		/// form's rendering and the hard-margin shift. Resetting printCurrentPageIndex here makes
		/// every job start at printStartPageIndex. IsPrintTime stays true until OnEndPrint.
		/// </summary>
		private void OnBeginPrint(object obj, PrintEventArgs ev)
		{
			Trace.WriteLine("CLIP DEBUG - PrintManager : OnBeginPrint");

			printDocument.DocumentName = viewer.FormDocument.Name;

			Margin margin = viewer.FormDocument.Form.Margin;

			if (viewer.FormDocument.Form.PageOrientation == PageOrientation.Landscape)
			{
				printDocument.DefaultPageSettings.Landscape = true;
			}
			else
			{
				printDocument.DefaultPageSettings.Landscape = false;
			}

			printDocument.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
			printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

			printCurrentPageIndex = printStartPageIndex;

			viewer.FormDocument.Form.IsPrintTime = true;
		}

		private void OnEndPrint(object obj, PrintEventArgs ev)
		{
			Trace.WriteLine("CLIP DEBUG - PrintManager : OnEndPrint");

			viewer.FormDocument.Form.IsPrintTime = false;

			isPreview = false;

            // A job that ends without cancel reports completion. The printer name is included only
            // on the direct printer-name path.
            if (!ev.Cancel && PrintComplete != null) {

                if(this.runAsPrintMethod.Equals("PRINT")) {
                    this.PrintComplete(this, new eFormPrintEventArgs(viewer.FormDocument.Name, this.runAsPrintMethod));
                }
                else {
                    this.PrintComplete(this, new eFormPrintEventArgs(viewer.FormDocument.Name, this.runAsPrintMethod, this.printerName));
                }
            }
            else if (ev.Cancel && this.PrintCancel != null) {                
                this.PrintCancel(this, new eFormPrintEventArgs(viewer.FormDocument.Name, this.runAsPrintMethod));
            }
		}

		private void OnPrintPage(object obj, PrintPageEventArgs ev)
		{
			Trace.WriteLine(string.Format("CLIP DEBUG - PrintManager : OnPrintPage CurrentPageIndex({0})", printCurrentPageIndex));

			string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
			ParameterInfo[] paramInfo = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
			object[] paramValue = new object[] { obj, ev };
			viewer.WriteLogOfMethodCall(methodName, paramInfo, paramValue);


			// Points the form at the running print position before any rendering starts.
			viewer.FormDocument.Form.CurrentPageIndex = printCurrentPageIndex;

			// Unit.CurrentDpi is a static setting. It is saved here, replaced by the printer's
			// horizontal DPI while this page is built, and restored on both return paths, so the
			// graphics setup below runs under the printer DPI.
			int dpi = Unit.CurrentDpi;
			Unit.CurrentDpi = (int)ev.Graphics.DpiX;

			MillimeterGraphics mg = null;
			mg = GetMillimeterGraphicsForPrint(ev);

			bool hasMorePages = true;
			// HasMorePages is set even when no page is found. Whether the job continues therefore
			// depends on the index check, not on the lookup.
			Page page = GetPrintTargetPage(out hasMorePages);
			ev.HasMorePages = hasMorePages;

			if (page == null)
			{
				Unit.CurrentDpi = dpi;
				return;
			}

			// The exclude flag is held only while this page renders and is cleared at the end.
			viewer.FormDocument.CaseOfExcludeControlValueDraw = true;

			// Layers draw in a fixed order, each over the earlier ones: paper, background, header,
			// page content, footer, user drawings, then the parent Body. Each part receives the
			// viewer's PageView reference before UpdateView.
			page.UpdatePaperView(mg);

			page.RenderingBackground.SetPageViewRef(this.viewer.PageView);
			if (page.UseBackground)
				page.RenderingBackground.UpdateView(mg, false);

			page.RenderingHeader.SetPageViewRef(this.viewer.PageView);
			if (page.UseHeader)
				page.RenderingHeader.UpdateView(mg, false);

			page.SetPageViewRef(this.viewer.PageView);
			page.UpdateView(mg, false);

			page.RenderingFooter.SetPageViewRef(this.viewer.PageView);
			if (page.UseFooter == true)
				page.RenderingFooter.UpdateView(mg, false);
			
			AppendUserDraws(mg, page);

            ((Body)page.ParentElement).UpdateView(mg, false);

			Unit.CurrentDpi = dpi;

			viewer.FormDocument.CaseOfExcludeControlValueDraw = false;

			Trace.WriteLine("CLIP DEBUG - PrintManager : OnPrintPage Create Page Complete!");
		}

		/// <summary>
		/// Returns the page for printCurrentPageIndex, then advances the index. Versions 1 and 2
		/// take the printCurrentPageIndex-th page not excluded from printing (the index counts
		/// printable pages). Version 2.5 maps the index directly. Other versions yield null.
		/// </summary>
		private Page GetPrintTargetPage(out bool hasMorePage)
		{
			Page targetPage = null;
			// Versions 1 and 2 also end the walk at the last printable page.
			int endPageIndex = printEndPageIndex;
            if (viewer.FormDocument.DesignerVersion == 1)
			{
				// l-, r- 페이지 인쇄 예외처리
				int printOrder = 0;
				// The loop never breaks, so printOrder ends as the number of printable pages.
				// Example: with pages A (excluded), B and C and an index of 2, B counts as 1 and C
				// as 2, so C is picked and the end is clamped to 2.
				for (int i = 0; i < viewer.FormDocument.Form.Body.PageList.Count; i++)
				{
					Page page = viewer.FormDocument.Form.Body.PageList[i];
					if (!page.ExceptCurrentPageWhenPrinting && ++printOrder == printCurrentPageIndex)
						targetPage = page;
				}
				endPageIndex = Math.Min(endPageIndex, printOrder);
			}
            else if (viewer.FormDocument.DesignerVersion == 2)
			{
				// l-, r- 페이지 인쇄 예외처리
				int printOrder = 0;
				for (int i = 0; i < viewer.FormDocument.Form.Body.PageList.Count; i++)
				{
					Page page = viewer.FormDocument.Form.PageManager.GetPage(i);
					if (page != null && !page.ExceptCurrentPageWhenPrinting && ++printOrder == printCurrentPageIndex)
						targetPage = page;
				}
				endPageIndex = Math.Min(endPageIndex, printOrder);
            }
            else if(viewer.FormDocument.DesignerVersion == 2.5f)
            {
                Page page = viewer.FormDocument.Form.PageManager.GetAllPageTypePageIndex(printCurrentPageIndex);
                if (page != null)
                {
                    targetPage = page;
                }
            }

			if (targetPage == null)
			{
				Trace.WriteLine("CLIP DEBUG - PrintManager : GetPrintTargetPage Page Null!");
			}
			else
			{
				Trace.WriteLine(string.Format("CLIP DEBUG - PrintManager : GetPrintTargetPage Page ID({0})", targetPage.Id));
			}

			// The walk ends when the index reaches or passes the end index.
			if (printCurrentPageIndex >= endPageIndex)
			{
				hasMorePage = false;
			}
			else
			{
				// Example: a range of 1 to 3 returns pages 1 and 2 with more set to true and page
				// 3 with more set to false, which makes three PrintPage calls in all.
				printCurrentPageIndex++;
				hasMorePage = true;
			}
				

			string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
			ParameterInfo[] paramInfo = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
			// The logged value is the index after any advance.
			object[] paramValue = new object[] { printCurrentPageIndex };
			viewer.WriteLogOfMethodCall(methodName, paramInfo, paramValue);

			return targetPage;
		}

		/// <summary>
		/// Works in device pixels. Unless previewing, the origin is shifted back by the printer's
		/// hard margins, which are given in hundredths of an inch (25 becomes 0.25 inch). Drawing
		/// at zero then lands at the paper's physical corner rather than at the corner of the
		/// printable area.
		/// </summary>
		private MillimeterGraphics GetMillimeterGraphicsForPrint(PrintPageEventArgs ev)
		{
			Graphics graphics = ev.Graphics;
			graphics.PageUnit = GraphicsUnit.Pixel;
			graphics.ScaleTransform(1.0f, 1.0f, MatrixOrder.Append);
			graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

			MillimeterGraphics mg = new MillimeterGraphics(graphics, 0.1f);

			if (!isPreview)
			{
				graphics.TranslateTransform(
					Unit.Inch2Pixel(printDocument.DefaultPageSettings.HardMarginX / 100f) * -1,
					Unit.Inch2Pixel(printDocument.DefaultPageSettings.HardMarginY / 100f) * -1);
			}

			return mg;
		}

		/// <summary>
		/// Strokes each stored user drawing path with anti-aliasing, using its own color and a pen
		/// width converted from points to pixels. The previous smoothing mode is restored
		/// afterwards. Pages without a DrawingManager get no user drawings.
		/// </summary>
		private static void AppendUserDraws(MillimeterGraphics mg, Page targetPage)
		{
			if (targetPage.DrawingManager != null)
			{
				SmoothingMode previousSmoothingMode = mg.SmoothingMode;
				mg.SmoothingMode = SmoothingMode.AntiAlias;

				foreach (DrawingInfo info in targetPage.DrawingManager.ListDrawingInfo)
				{
					using (Pen pen = new Pen(info.DrawingTools.PenColor, Unit.Pt2Pixel((float)info.DrawingTools.PenWidth)))
					{
						if (info != null)
						{
							mg.DrawPath(pen, info.DrawingGraphicsPath);
						}
					}
				}

				mg.SmoothingMode = previousSmoothingMode;
			}
		}
	}
}
