using System;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using static System.Math;

namespace History_Plot
{
	public class HistoryPlot
	{
		[STAThread]
		static void Main(string[] args)
		{
			// Force a culture with dot as decimal separator
			ForceLocalCulture();

			double ratio = 1;
			string filename = "";
			string objective = "Minimize";
			foreach(string arg in args)
			{
				// Any argument that parses as a number sets the ratio, so a numeric file name is
				// never taken as the input.
				try {
					ratio = Convert.ToDouble(arg);
				} catch(Exception) {
					if(File.Exists(arg)) filename = arg;
					else if(arg == "Maximize" || arg == "Minimize") objective = arg;
				}
			}
			// File not found
			if (!File.Exists(filename)) {
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
				openFileDialog.Title = "History_Plot";
				if(openFileDialog.ShowDialog() == DialogResult.OK)
					filename = openFileDialog.FileName;
				else {
					Console.WriteLine("File di input sconosciuto!");
					return;
				}
			}
			
			// Working on a temporary copy of the file
			String tempfile = Path.GetTempFileName();
			File.Copy(filename, tempfile, true);
			
			// Setting up values for the charts
			LineChart designChart = new LineChart(1920, 1440); 
			designChart.strTitle = Path.GetFileNameWithoutExtension(filename) + " History Chart";
			designChart.ftXorigin = 0;
			designChart.ftXdivs = 5;
			designChart.ftYorigin = 0; //default 0
			designChart.ftYdivs = 5;
			designChart.FileName = Directory.GetParent(filename).FullName + Path.AltDirectorySeparatorChar + Path.GetFileNameWithoutExtension(filename) + "_complete.jpg";
			ReadFromFile(tempfile, designChart, true, 1);
			designChart.Draw( objective );
			
			// Chart of the feasible values only
			LineChart constraintChart = new LineChart(1920, 1440);
			constraintChart.strTitle = Path.GetFileNameWithoutExtension(filename) + " History Chart";
			constraintChart.ftXorigin = 0;
			constraintChart.ftXdivs = 5;
			constraintChart.ftYorigin = 0; //default 0
			constraintChart.ftYdivs = 5;
			constraintChart.FileName = Directory.GetParent(filename).FullName + Path.AltDirectorySeparatorChar + Path.GetFileNameWithoutExtension(filename) + "_feasable.jpg";
			ReadFromFile(tempfile, constraintChart, false, ratio);
			constraintChart.Draw( objective );
			File.Delete(tempfile);
		}

		private static void ForceLocalCulture() {
			CultureInfo culture = new CultureInfo("en-GB");
			culture.NumberFormat.CurrencyDecimalSeparator = ".";
   			culture.NumberFormat.CurrencyGroupSeparator = "";
			Thread.CurrentThread.CurrentCulture = culture;
		}

		private static void ReadFromFile(string inputFile, LineChart chart, bool take_all, double feasable_ratio)
		{
			/* Reading from file
			 * Behaviour:
			 *	take_all = true: all values are taken
			 *	take_all = false: only values within the ratio are taken
			 */
			bool nobody_read = true;
				
			StreamReader sr = new StreamReader(inputFile);
			int maxx = int.MinValue, maxy = int.MinValue;
			int minx = int.MaxValue, miny = int.MaxValue;
			String nextline = sr.ReadLine();
			while (nextline != null)
			{
				string[] col = nextline.Split(',');

				int i = 0;
				while( i < col.Length ) {
					col[i] = col[i].Trim();
					i++;
				}
				// Any row that fails to parse is skipped, including short rows; only the first
				// such row with at least four columns supplies the axis titles.
				try
				{
					float ftx = (float)Convert.ToDouble(col[0]);
					//c1 and c2 are the fourth last and third last columns
					double c1 = Convert.ToDouble( col[col.Length-4] );
					double c2 = Convert.ToDouble( col[col.Length-3] );
					
					float ftc1 = (float)c1;
					
					// Check whether the ratio between the two values is within the limit
					double ratio = System.Math.Max(Abs(c2)/Abs(c1), Abs(c1)/Abs(c2));
					if( take_all || ratio <= feasable_ratio ) {
						// Bounds are truncated to int, so fractional data lose precision in the
						// axis range.
						maxx = (int)Math.Max(ftx, maxx);
						maxy = (int)Math.Max(ftc1, maxy);
						minx = (int)Math.Min(ftx, minx);
						miny = (int)Math.Min(ftc1, miny);
						chart.AddValue(ftx, ftc1);
					}
				}
				catch (Exception)
				{
					//First line of file is heading
					//read first and fourth last column and title it accordingly
					if( nobody_read && col.Length >= 4 ) {
						string xtitle = col[0];
						string ytitle = col[col.Length-4];
						chart.strXTitle = xtitle;
						chart.strYTitle = ytitle;
						nobody_read = false;
					}
				}
				nextline = sr.ReadLine();
			}
			sr.Close();
			
			// With no accepted rows the min and max stay at their int sentinels: the chart then
			// spans 0 to 0, so that the spans don't overflow.
			if( maxx < minx ) maxx = minx = maxy = miny = 0;
			chart.ftScaleX = maxx - minx;
			chart.ftScaleY = maxy - miny;
			chart.ftXorigin = minx;
			chart.ftYorigin = miny;

			//optimise y axis scaling, part 1
			int s = 1;
			while( chart.ftScaleY / Math.Pow(10, s) > 10 ) {
				s++;
			}
			//optimise y axis scaling, part 2
			double remainder = Abs(chart.ftYorigin) % Math.Pow(10, s);
			if( chart.ftYorigin < 0 ) {
				remainder = (chart.ftYorigin % Math.Pow(10, s)) + Math.Pow(10, s);
			}
			chart.ftYorigin -= (float)remainder;
			chart.ftScaleY = maxy - chart.ftYorigin;
			//optimise y axis scaling, part 3
			double remainder2 = -Abs(chart.ftScaleY) % Math.Pow(10, s) + Math.Pow(10, s);
			chart.ftScaleY += (float)remainder2;
		}
	}
}
