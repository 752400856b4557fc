/*
 * Creates PrintDocuments for the diagram and serves their print events. Page settings turn the
 * diagram's page size and margins into a paper size, margins and orientation. On the first
 * PrintPage of a document, a DiagramPrintPages is built from those settings and cached. Later
 * PrintPage calls reuse it until EndPrint removes it. Disposing a document unhooks all four
 * handlers.
 */
using System.Drawing.Printing;
using System.Collections.Generic;
using DevExpress.Diagram.Core.Native;
using System.Windows;
using System;
using System.Linq;
using DevExpress.XtraDiagram.Extensions;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Paint;
using DevExpress.Diagram.Core;
using System.Windows.Media;
using DevExpress.Internal;

namespace DevExpress.XtraDiagram.Native {
	public class DiagramPrintController {
		protected readonly DiagramControl Diagram;
		/// <summary>
		/// Holds page layout state for each document currently printing. An entry lives from the
		/// first PrintPage to EndPrint.
		/// </summary>
		readonly Dictionary<PrintDocument, DiagramPrintPages> PrintingDocuments;

		public DiagramPrintController(DiagramControl diagram) {
			Diagram = diagram;
			PrintingDocuments = new Dictionary<PrintDocument, DiagramPrintPages>();
		}

		public PrintDocument CreatePrintDocument() {
			return CreatePrintDocument(Diagram.OptionsView.PageSize.ToCoreSize(), Diagram.OptionsView.PageMargin);
		}
		public PrintDocument CreatePrintDocument(Size pageSize, System.Windows.Forms.Padding margins) {
			var doc = new PrintDocument();
			doc.DefaultPageSettings = CreatePageSettings(doc.PrinterSettings, pageSize, margins);
			doc.BeginPrint += OnBeginPrint;
			doc.EndPrint += OnEndPrint;
			doc.PrintPage += OnPrintPage;
			doc.Disposed += OnPrintDocumentDisposed;
			return doc;
		}

		protected virtual PageSettings CreatePageSettings(PrinterSettings printerSettings) {
			return CreatePageSettings(printerSettings, Diagram.OptionsView.PageSize.ToCoreSize(), Diagram.OptionsView.PageMargin);
		}
		protected virtual PageSettings CreatePageSettings(PrinterSettings printerSettings, Size pageSize, System.Windows.Forms.Padding margins) {
			var settings = new PageSettings();
			// The size is made portrait (short side first) so paper matching works the same for
			// either orientation.
			var pageSizeValue = new Size(Math.Min(pageSize.Width, pageSize.Height), Math.Max(pageSize.Width, pageSize.Height));

			System.Drawing.Printing.PaperSize paper = null;
			var kind = PaperSizeCalculator.CalculatePaperKind(pageSizeValue, null, 0.5);
			if(!kind.HasValue)
				kind = PaperSizeCalculator.CalculatePaperKind(new Size(pageSizeValue.Height, pageSizeValue.Width), null, 0.5);
			if(kind.HasValue)
				paper = printerSettings.PaperSizes.Cast<System.Drawing.Printing.PaperSize>().FirstOrDefault(x => x.Kind == kind.Value);

			// Used when no standard kind matched, or when the printer lists no paper of that kind.
			// Sizes are converted from 96 to 100 units per inch and rounded up. For example,
			// 816x1056 becomes 850x1100.
			if(paper == null) {
				var sizeF = DevExpress.XtraPrinting.GraphicsUnitConverter.Convert(pageSizeValue.ToPlatformSize(), 96f, 100f);
				paper = new System.Drawing.Printing.PaperSize("Custom Size", (int)Math.Ceiling(sizeF.Width), (int)Math.Ceiling(sizeF.Height));
			}

			settings.PaperSize = paper;

			float margin = Math.Max(margins.Size.Width, margins.Size.Height);
			// The factor is the ratio of a margin to its converted value, so it does not depend on
			// the margin itself. Zero margins keep a factor of 1 and avoid dividing by zero.
			float factor = margin > 0 ? margin / DevExpress.XtraPrinting.GraphicsUnitConverter.Convert(margin, 96f, 100f) : 1;
			settings.Margins = MathHelper.Scale(margins.ToThickness(), factor).ToPadding().ToMargins();
			// Orientation is set relative to the chosen paper. For portrait paper 850x1100 and a
			// requested page of 1056x816, the page is wider than it is tall, so Landscape is true.
			settings.Landscape = paper.Width < paper.Height ? pageSize.Width > pageSize.Height : pageSize.Width < pageSize.Height;
			return settings;
		}
		protected virtual void OnEndPrint(object sender, PrintEventArgs e) {
			// Removing the entry makes the next print of the same document start again from fresh
			// pages.
			PrintingDocuments.Remove((PrintDocument)sender);
		}

		protected virtual void OnPrintDocumentDisposed(object sender, EventArgs e) {
			var doc = (PrintDocument)sender;
			doc.BeginPrint -= OnBeginPrint;
			doc.EndPrint -= OnEndPrint;
			doc.PrintPage -= OnPrintPage;
			doc.Disposed -= OnPrintDocumentDisposed;
		}

		protected virtual void OnBeginPrint(object sender, PrintEventArgs e) {
		}

		protected virtual void OnPrintPage(object sender, PrintPageEventArgs e) {
			var doc = (PrintDocument)sender;
			// The first page of a print run builds the page layout from that page's settings.
			// Later pages reuse it.
			var pages = PrintingDocuments.GetOrAdd(doc, () => CreatePrintPages(doc, e.PageSettings));
			pages.PrintPage((pageItems, transform) => {
				var matrix = transform.ToPlatformMatrix();
				using (var cache = new GraphicsCache(e.Graphics))
					DiagramControlPainter.DrawItems(pageItems.Cast<DiagramItem>(), cache, (DiagramItem x) => x.Draw(cache, Diagram.DiagramViewInfo, DiagramDrawingContext.Print), matrix);
			});
			// Printing continues while the cached pages report more to print.
			e.HasMorePages = pages.HasMorePages;
		}
		protected DiagramPrintPages CreatePrintPages(PrintDocument doc, PageSettings pageSettings) {
			var margins = pageSettings.Margins;
			var paperSize = pageSettings.PaperSize;
			var pageSizeF = new System.Drawing.SizeF(paperSize.Width, paperSize.Height);
			if(pageSettings.Landscape)
				pageSizeF = new System.Drawing.SizeF(paperSize.Height, paperSize.Width);
			var bounds = DevExpress.XtraPrinting.GraphicsUnitConverter.Convert(pageSizeF.CreateRect(), 100f, 96f);
			var verticalOffset = 1.0416666f;
			// The same constant scales the margins and is passed to DiagramPrintPages as its
			// vertical offset.
			var margin = MathHelper.Scale(new ThicknessInfo(margins.Left, margins.Top, margins.Right, margins.Bottom), verticalOffset);
			var pages = new DiagramPrintPages(Diagram, bounds.Size.ToCoreSize(), margin, verticalOffset);
			// A SomePages range limits output to FromPage through ToPage. Otherwise all pages are
			// printed.
			if(doc.PrinterSettings.PrintRange == PrintRange.SomePages)
				pages.SetPrintRange(doc.PrinterSettings.FromPage, doc.PrinterSettings.ToPage);
			return pages;
		}
		/// <summary>
		/// Computes the page layout outside a print run, using a throwaway document set to print
		/// all pages.
		/// </summary>
		internal DiagramPrintPages CreatePrintPages(Size pageSize, System.Windows.Forms.Padding margins) {
			var doc = new PrintDocument();
			doc.PrinterSettings.PrintRange = PrintRange.AllPages;
			return CreatePrintPages(doc, CreatePageSettings(doc.PrinterSettings, pageSize, margins));
		}
	}
}
