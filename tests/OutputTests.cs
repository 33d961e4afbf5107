/*
 * Checks printing, data export, help, a start error and the host's close on the running program.
 * The constructor first interrupts acquisition and sets E1 and E2 on channels 1 and 2, the other
 * six channels off, 50 V scales and TimeBase 5000. It then waits for one refresh to complete.
 * Modal dialogs opened by a menu click are answered by a WinForms timer on the UI thread. Printed
 * pages are judged by counting dark pixels, comparing pages that show traces with the same pages
 * after the active data is cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LVDacEmsSuite;
using RaltaLia.LVDacEms.LVEmsCommon;
using RaltaLia.LVDacEms.TallaRel;
using Xunit;
using Strings = RaltaLia.LVDacEms.TallaRel.Resources.Translation.Strings;

namespace TallaRel.Tests
{
	/// <summary>Print, export, help and close, after one refresh with channels 1 and 2 on.</summary>
	[Collection("program")]
	public class OutputTests
	{
		private readonly ProgramFixture p;
		private readonly ScopeModule module;

		public OutputTests(ProgramFixture p)
		{
			this.p = p;
			module = p.Server.Module(0);
			p.Ui(() =>
			{
				p.Click("View.Interrupt");
				for (int ch = 1; ch <= 8; ch++)
					p.Form.NewSettings["Ch" + ch + "Input"].Value = ch <= 2 ? LVEmsScope.Input.E1 + ch - 1 : LVEmsScope.Input.OFF;
				p.Form.NewSettings["Ch1Scale"].Value = p.Form.NewSettings["Ch2Scale"].Value = TallaRelNewSettings.ScaleVert._50_V;
				p.Form.NewSettings["TimeBase"].Value = 5000;
			});
			// The same wait as HostTests.Acquire: a new delivery, then the Refresh button
			// unchecked.
			int delivered = module.DeliveredCount;
			p.Click("View.Refresh");
			Assert.True(ProgramFixture.WaitFor(() => module.DeliveredCount > delivered
				&& !p.Ui(() => p.Field<ToolStripButton>(p.Form, "tsBtnRefresh").Checked)));
		}

		/// <summary>Clicks the menu item and lets answer close each modal dialog it opens.</summary>
		private void ClickAnswering(string id, Action<Form> answer)
		{
			// Created on the UI thread, so Tick runs there and keeps firing inside the modal loop
			// that PerformClick enters.
			Timer timer = p.Ui(() => new Timer { Interval = 50 });
			Form answered = null;
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				// The dialog last answered is skipped, so a form that is still closing is not
				// answered twice.
				if (dialog == null || dialog == answered)
					return;
				answered = dialog;
				answer(dialog);
			};
			p.Ui(() => timer.Start());
			try { p.Click(id); }
			finally { p.Ui(() => timer.Dispose()); }
		}

		private static T Find<T>(Form dialog, string text) where T : Control
		{
			Func<Control, IEnumerable<Control>> all = null;
			// Declared as null first so the lambda can call itself; it yields every descendant,
			// depth first. First throws if no control has that text.
			all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
			return all(dialog).OfType<T>().First(c => c.Text == text);
		}

		/// <summary>Draws one page of the document on g through its own PrintPage handler; returns whether more follow.</summary>
		private static bool PrintPage(PrintDocument doc, Graphics g, Rectangle page)
		{
			PrintPageEventArgs e = new PrintPageEventArgs(g, page, page, doc.DefaultPageSettings);
			// OnPrintPage is protected, so reflection raises the document's PrintPage handlers
			// without any printer.
			typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(doc, new object[] { e });
			return e.HasMorePages;
		}

		/// <summary>One landscape page rendered by the document's own PrintPage handler, as the preview and the printer get it.</summary>
		private Bitmap Page(PrintDocument doc, out bool more)
		{
			Bitmap page = new Bitmap(1100, 850);
			// A local is used because an out parameter cannot be captured by the lambda.
			bool hasMore = false;
			p.Ui(() =>
			{
				using (Graphics g = Graphics.FromImage(page))
				{
					g.Clear(Color.White);
					hasMore = PrintPage(doc, g, new Rectangle(0, 0, 1100, 850));
				}
			});
			more = hasMore;
			return page;
		}

		[DllImport("gdiplus")]
		private static extern int GdipGetPostScriptGraphicsContext(string file, int width, int height, double dpiX, double dpiY, ref IntPtr graphics);

		[DllImport("gdiplus")]
		private static extern int GdipGetPostScriptSavePage(IntPtr graphics);

		/// <summary>
		/// One portrait page on the Graphics that Mono's printing hands to PrintPage for a printer
		/// (libgdiplus' PostScript context, whose visible clip is empty), rasterised by Ghostscript.
		/// </summary>
		private Bitmap PrinterPage(PrintDocument doc)
		{
			string ps = Path.GetTempFileName(), png = ps + ".png";
			p.Ui(() =>
			{
				IntPtr h = IntPtr.Zero;
				// A return of 0 is GDI+'s Ok status; the page is 827 by 1169 at 300 dpi.
				Assert.Equal(0, GdipGetPostScriptGraphicsContext(ps, 827, 1169, 300, 300, ref h));
				using (Graphics g = Graphics.FromHdc(h))
				{
					// The empty clip is the case the print code must handle, so the test confirms
					// it holds before drawing.
					Assert.True(g.VisibleClipBounds.IsEmpty);
					PrintPage(doc, g, new Rectangle(0, 0, 827, 1169));
					GdipGetPostScriptSavePage(h);
				}
			});
			// Ghostscript writes one grayscale PNG at 72 dpi; both temporary files are deleted
			// after it is read.
			using (Process gs = Process.Start(new ProcessStartInfo("gs", "-q -sDEVICE=pnggray -r72 -o \"" + png + "\" \"" + ps + "\"") { UseShellExecute = false }))
				gs.WaitForExit();
			Bitmap page = new Bitmap(new MemoryStream(File.ReadAllBytes(png)));
			File.Delete(ps);
			File.Delete(png);
			return page;
		}

		/// <summary>
		/// Counts the pixels in r whose brightness is under 0.5, one GetPixel at a time.
		/// </summary>
		private static int Ink(Bitmap page, Rectangle r)
		{
			int n = 0;
			for (int y = r.Top; y < r.Bottom; y++)
				for (int x = r.Left; x < r.Right; x++)
					if (page.GetPixel(x, y).GetBrightness() < 0.5f)
						n++;
			return n;
		}

		[Fact]
		public void PrintSendsTheDocumentWhosePagesShowTheTracesThenTheReadoutTable()
		{
			PrintDocument doc = p.Field<PrintDocument>(p.Form, "printDocument");
			int sent = 0;
			PrintEventHandler count = delegate { sent++; };
			PrintController controller = doc.PrintController;
			doc.PrintController = new PreviewPrintController();   // never on paper, should a printer exist
			doc.BeginPrint += count;
			// No printer here: PrintDocument.Print begins, then stops on InvalidPrinterException,
			// whose message box is closed.
			ClickAnswering("File.Print", d => { if (d.GetType().Name == "MessageBoxForm") d.Close(); else Find<Button>(d, "OK").PerformClick(); });
			doc.BeginPrint -= count;
			doc.PrintController = controller;
			// BeginPrint fired exactly once, so one print job started.
			Assert.Equal(1, sent);

			bool more;
			Bitmap graph = Page(doc, out more);
			Assert.True(more);
			Bitmap table = Page(doc, out more);
			Assert.False(more);
			// A row with more than 600 dark pixels out of 1100 is taken as a horizontal rule of
			// the table.
			int[] rules = Enumerable.Range(0, 850).Where(y => Ink(table, new Rectangle(0, y, 1100, 1)) > 600).ToArray();
			Assert.Equal(10, rules.Length);
			// RMS, average and frequency cells (from x 100 + 4 * 90): Ch1 shows its values, Ch3 only "?" and 0.00.
			Func<int, int> values = row => Ink(table, new Rectangle(460, rules[row] + 1, 270, 32));
			// The cells are 270 wide, three 90-pixel cells; row 1 (Ch1) must hold at least 1.5
			// times the ink of row 3 (Ch3).
			Assert.True(values(1) > values(3) * 1.5);
			Bitmap printed = PrinterPage(doc);
			// With the traces cleared, the same pages give the grid-only baseline that the ink is
			// compared against.
			p.Ui(() => p.Form.ScopeGraphicPanel.ClearActiveData());
			Bitmap grid = Page(doc, out more);
			Page(doc, out more);
			// Two traces across the graph, at least a dot per column each.
			Rectangle page = new Rectangle(0, 0, 1100, 850);
			Assert.True(Ink(graph, page) - Ink(grid, page) > 2 * 800);
			// On a printer's page too (its clip is empty), between the title and the table.
			Rectangle top = new Rectangle(0, 80, 827, 420);
			Bitmap printedGrid = PrinterPage(doc);
			Assert.True(Ink(printed, top) - Ink(printedGrid, top) > 2 * 400);
		}

		private string[] Export()
		{
			// A unique name in the temp directory keeps runs from reading each other's files.
			string file = Path.Combine(Path.GetTempPath(), "tallarel-export-" + Guid.NewGuid().ToString("N") + ".txt");
			ClickAnswering("File.ExportData", d =>
			{
				// The save dialog's combo box is found by its default name, the form title plus
				// ".txt", and is given the full path.
				Find<ComboBox>(d, p.Form.Text + ".txt").Text = file;
				Find<Button>(d, "Save").PerformClick();
			});
			string[] lines = File.ReadAllLines(file);
			File.Delete(file);
			return lines;
		}

		private static string[] Cells(string line)
		{
			// Empty cells, from runs of tabs or a trailing tab, are dropped.
			return line.Split('\t').Where(c => c.Length > 0).ToArray();
		}

		[Fact]
		public void ExportWritesTheChannelsTheirUnitsAndTheTraceValues()
		{
			string[] lines = Export();
			Assert.Equal(new[] { "Ch1", "Ch2" }, Cells(lines[4]));
			Assert.Equal(new[] { Strings.LKEY_130, "E1", "E2" }, Cells(lines[5]));
			Assert.Equal(new[] { Strings.LKEY_200, Strings.LKEY_545, Strings.LKEY_545 }, Cells(lines[6]));
			int offset = p.Form.ScopeGraphicPanel.OffsetTrig;
			int points = p.Form.ScopeGraphicPanel.NbrDisplayedPoints;
			// Seven header lines, then points + 1 samples, from 0 to points inclusive.
			Assert.Equal(7 + points + 1, lines.Length);
			for (int row = 0; row <= points; row += 50)
			{
				string[] cells = Cells(lines[7 + row]);
				// The time of row r is r × 5 × 10 / points; for example, with 500 points, row 50
				// is 5. The ±0.0011 range allows for the three decimals written.
				Assert.InRange(double.Parse(cells[0]) - row * 5 * 10.0 / points, -0.0011, 0.0011);
				for (int ch = 0; ch < 2; ch++)
					Assert.InRange(double.Parse(cells[1 + ch]) - module.LastSamples[ch][offset + row], -0.051, 0.051);
			}
		}

		[Fact]
		public void ExportWithChannel1OffKeepsTheRowTitlesTheTimeInSecondsAndAColumnPerChannel()
		{
			p.Ui(() =>
			{
				p.Form.NewSettings["Ch1Input"].Value = LVEmsScope.Input.OFF;
				p.Form.NewSettings["Ch3Input"].Value = LVEmsScope.Input.E1;
				p.Form.NewSettings["TimeBase"].Value = 1000000;
			});
			try { Export(); }
			finally { p.Ui(() => p.Form.NewSettings["TimeBase"].Value = 5000); }
			ArrayList rows = p.Ui(() => p.Field<ArrayList>(p.Form, "saveData"));
			Func<int, object[]> row = i => ((ArrayList)rows[i]).ToArray();
			// Nine columns: the row title, then one per channel, with Ch1 left empty.
			Assert.Equal(new object[] { "", "", "Ch2", "Ch3", "", "", "", "", "" }, row(4));
			Assert.Equal(new object[] { Strings.LKEY_130, "", LVEmsScope.Input.E2, LVEmsScope.Input.E1, "", "", "", "", "" }, row(5));
			Assert.Equal(new object[] { Strings.LKEY_201, "", Strings.LKEY_545, Strings.LKEY_545, "", "", "", "", "" }, row(6));
			// Formatted on the UI thread because its culture, which SetLanguage may have changed,
			// decides the decimal separator.
			Assert.Equal(p.Ui(() => 10f.ToString("N3")), row(rows.Count - 1)[0]);
			Assert.Equal(9, row(rows.Count - 1).Length);
		}

		[Fact]
		public void ExportUnitsKeepTheLastScaleOfEachBand()
		{
			TallaRelNewSettings.ScaleVert[] last = { TallaRelNewSettings.ScaleVert._500_V, TallaRelNewSettings.ScaleVert._10000_mA,
				TallaRelNewSettings.ScaleVert._500_W, TallaRelNewSettings.ScaleVert._10000_mNm,
				TallaRelNewSettings.ScaleVert._5000_rmin, TallaRelNewSettings.ScaleVert._200_deg };
			p.Ui(() =>
			{
				for (int i = 0; i < last.Length; i++)
				{
					p.Form.NewSettings["Ch" + (i + 1) + "Input"].Value = LVEmsScope.Input.E1 + i;
					p.Form.NewSettings["Ch" + (i + 1) + "Scale"].Value = last[i];
				}
			});
			// The row title followed by one unit per channel that is on.
			Assert.Equal(new[] { Strings.LKEY_200, Strings.LKEY_545, Strings.LKEY_546, Strings.LKEY_547, Strings.LKEY_549,
				Strings.LKEY_551, Strings.LKEY_546 }, Cells(Export()[6]));
		}

		[Fact]
		public void AStartRefusedForInputI4ShowsTheI4Message()
		{
			string shown = null;
			module.StartError = LVEmsGlobal.ErrorType.ErrorStatComI4;
			try
			{
				// The message box's private msgbox_text field holds the text shown.
				ClickAnswering("View.Refresh", d => { shown = p.Field<string>(d, "msgbox_text"); d.Close(); });
			}
			finally { module.StartError = LVEmsGlobal.ErrorType.NoError; }
			Assert.Equal(Strings.ErrorStatComI4, shown);
		}

		[Fact]
		public void HelpContentsOpensTheHelpFileInTheHelpViewer()
		{
			string log = Path.GetTempFileName(), viewer = log + ".sh";
			File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > " + log + "\n");
			Process.Start("chmod", "+x " + viewer).WaitForExit();
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
			try
			{
				p.Click("Help.Contents");
				Assert.True(ProgramFixture.WaitFor(() => File.ReadAllText(log).Trim() == "LVDacEmsScope0.chm"));
			}
			finally
			{
				// The variable is cleared and the files are removed even if the wait fails.
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
				File.Delete(log);
				File.Delete(viewer);
			}
		}

		/// <summary>The host's close, from the README's command in its own process (the program here must stay open).</summary>
		[Fact]
		public void HostCloseSavesTheStateRaisesClosingThenReturnsAndTheProgramEnds()
		{
			string dir = Path.Combine(Path.GetTempPath(), "tallarel-close-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			List<string> lines = new List<string>();
			// Two fresh ports keep this second program apart from the shared one.
			using (Process host = ProgramFixture.StartProgram("LVDacEmsSuite.exe", "--port " + ProgramFixture.FreePort() + " --instrport " + ProgramFixture.FreePort(), lines, dir))
			{
				Func<string, int> at = start => { lock (lines) return lines.FindIndex(l => l.StartsWith(start)); };
				// The same SetScopeTrigDelay write that the fixture waits for shows the program is
				// up; it may take up to 60 s.
				Assert.True(ProgramFixture.WaitFor(() => at("module 0: SetScopeTrigDelay") >= 0, 60000));
				host.StandardInput.WriteLine("close");
				bool ended = host.WaitForExit(30000);
				// A program that has not exited within 30 s is killed so the test run does not
				// hang.
				if (!ended)
					host.Kill();
				Assert.True(ended);
				Directory.Delete(dir, true);
				int[] order = new[] { "module 0: InterruptScopeAcq", "event SavingState: " + typeof(TallaRelSerializable).FullName,
					"event Closing: instance 0", "close sent", "TallaRel exited with code 0" }.Select(at).ToArray();
				// Each of the five lines must appear, and their indices must rise, so they
				// occurred in exactly this order.
				Assert.DoesNotContain(-1, order);
				Assert.Equal(order.OrderBy(i => i), order);
			}
		}
	}
}
