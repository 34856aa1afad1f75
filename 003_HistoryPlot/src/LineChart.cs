/*
 * Renders a line chart into a fixed-size bitmap and saves it as a JPEG. Callers set the public
 * titles, origins, spans, division counts and FileName, add points in plot order with AddValue,
 * then call Draw. Draw paints the frame, tick labels and a best-point box in pixel coordinates,
 * then flips the shared Graphics so that points are plotted upward from the bottom-left corner of
 * the frame. That transform stays on the Graphics afterwards. The Bitmap and Graphics live for the
 * whole object and are disposed only in the finalizer.
 */
using System;
using System.Drawing;
using System.Collections;

namespace History_Plot
{
	public class LineChart
	{
		//members
		public Bitmap Bitmapb;
		public String strTitle = "Default Title";
		public string strXTitle = "Default XTitle";
		public String strYTitle = "Default YTitle";
		public ArrayList ArrayListchartValues = new ArrayList();
		public float ftXorigin = 0;
		public float ftYorigin = 0;
		/// <summary>
		/// Spans in data units across each axis: a value v maps to axislength*(v-origin)/scale
		/// pixels. For example, origin 0, span 100 and a 1620 px x axis put v=50 at 810 px.
		/// </summary>
		public float ftScaleX, ftScaleY;
		public float ftXdivs = 2, ftYdivs = 2;
		public String FileName = "LineChart.jpg";

		private int intWidth, intHeight;
		private Graphics Graphicsg;

		//constructors
		public LineChart( int intmyWidth, int intmyHeight )
		{
			intWidth = intmyWidth;
			intHeight = intmyHeight;
			ftScaleX = intmyWidth;
			ftScaleY = intmyHeight;
			
			Bitmapb = new Bitmap(intmyWidth, intmyHeight);
			Graphicsg = Graphics.FromImage(Bitmapb);
		}

		//methods
		public void AddValue(float intx, float inty)
		{
			datapoint p;
			p.ftx = intx;
			p.fty = inty;
			p.bolvalid = true;
			ArrayListchartValues.Add( p );
		}

		public void Draw(string typeOfObjective)
		{
			Pen Penpblue = new Pen(Color.Blue, 1);
			Pen Penpblack = new Pen(Color.Black, 2);
			int intticsize = 4;
			int intxaxisOffset = 150;
			int intyaxisOffset = 200;
			int intyTitleHeight = 20;
			int intFontHeight = 16;
			int intdatapointsize = 6;
			Brush Brushbblack = new SolidBrush(Color.Black);
			Font Fontfarial = new Font("arial", intFontHeight);

			//draw background
			Graphicsg.FillRectangle( new SolidBrush(Color.WhiteSmoke), 0, 0, intWidth, intHeight );

			//draw x and y axis
			int intxaxislength = intWidth - 2 * intxaxisOffset;
			// For a 1920x1440 chart the x axis is 1920-300=1620 px and the y axis 1440-350=1090
			// px; the frame starts 150 px from the left and top edges.
			int intyaxislength = intHeight - (intxaxisOffset + intyaxisOffset);
			Graphicsg.DrawRectangle(Penpblack, intxaxisOffset, intxaxisOffset, intxaxislength, intyaxislength);
			//chart title
			Graphicsg.DrawString(strTitle, new Font("arial", intyTitleHeight), Brushbblack, (intWidth-strTitle.Length*intyTitleHeight)/2, (int)(intyTitleHeight*1.5));

			//draw x axis label
			float ftxaxispos1;
			float ftxaxispos2;
			// Draws ftXdivs+1 labels, so 5 divisions give six labels at 0/5 through 5/5 of the
			// span. Each label is truncated to an int.
			for (int intlable = 0; intlable <= ftXdivs; intlable++)
			{
				ftxaxispos1 = intxaxisOffset + intlable * intxaxislength / ftXdivs;
				ftxaxispos2 = intyaxislength + intxaxisOffset;
				//write axis label
				String strLable = ((int)(ftXorigin + ftScaleX * intlable / ftXdivs)).ToString();
				Graphicsg.DrawString(strLable, Fontfarial, Brushbblack, ftxaxispos1 - (int)(strLable.Length * 0.5 * intFontHeight), ftxaxispos2 + intFontHeight / 2);
				//draw axis tick
				Graphicsg.DrawLine(Penpblack, ftxaxispos1, ftxaxispos2 + intticsize, ftxaxispos1, ftxaxispos2 - intticsize);
			}
			Graphicsg.DrawString(strXTitle, Fontfarial, Brushbblack, intxaxislength / 2 + intxaxisOffset, intyaxislength + intxaxisOffset + intFontHeight*2);

			//DRAW Y AXIS
			for (int intlable = 0; intlable <= ftYdivs; intlable++)
			{
				ftxaxispos1 = intxaxisOffset;
				// Y ticks count up from the bottom edge of the frame, because pixel y grows
				// downward.
				ftxaxispos2 = intyaxislength + intxaxisOffset - intlable * intyaxislength / ftYdivs;
				//write axis label
				String strLable = ((int)(ftYorigin + ftScaleY * intlable / ftYdivs)).ToString();
				Graphicsg.DrawString(strLable, Fontfarial, Brushbblack, ftxaxispos1 - strLable.Length * intFontHeight, ftxaxispos2 - intFontHeight / 2);
				//draw axis tick
				Graphicsg.DrawLine(Penpblack, ftxaxispos1 + intticsize, ftxaxispos2, ftxaxispos1 - intticsize, ftxaxispos2);
			}
			Graphicsg.DrawString(strYTitle, Fontfarial, Brushbblack, intxaxisOffset / 2 - strYTitle.Length / 2 * intFontHeight / 2, intyaxislength / 2 + intxaxisOffset - intFontHeight);

			// Getting best individual
			double yy = double.NaN;
			double xx = 0;
			// The first point seeds yy while it is still NaN. After that a point replaces it only
			// if it is strictly lower under "Minimize" or strictly higher under "Maximize", so
			// ties keep the earliest point. Any other objective string keeps the first point. With
			// no points, the box shows ID 0 and NaN.
			foreach (datapoint p in ArrayListchartValues)
			{
				if(!double.IsNaN(yy) && (p.fty >= yy || typeOfObjective != "Minimize") && (p.fty <= yy || typeOfObjective != "Maximize"))
					continue;
				xx = p.ftx;
				yy = p.fty;
			}

			//best individual box
			Graphicsg.DrawString("Best individual: \n\tID: " + xx + "\n\tValue: " + yy.ToString("G5"), Fontfarial, Brushbblack, new RectangleF( intxaxislength / 2, (int)(intyaxislength + intyaxisOffset * 1.1), (int)(intxaxislength / 3.5), (int)(intyaxisOffset * 0.4) ));
			Graphicsg.DrawRectangle(Penpblack, intxaxislength / 2, (int)(intyaxislength + intyaxisOffset * 1.1), (int)(intxaxislength / 3.5), (int)(intyaxisOffset * 0.4));
			
			
			//draw values
			Graphicsg.RotateTransform(180);
			// The calls apply to points in reverse order: (x,y) becomes (x+150, H-200-y). Data
			// pixel (0,0) therefore lands on the frame's bottom-left corner, at (150, 1240) for
			// H=1440.
			Graphicsg.TranslateTransform(0, -intHeight);
			Graphicsg.TranslateTransform(-intxaxisOffset, intyaxisOffset);
			Graphicsg.ScaleTransform(-1, 1);
			
			datapoint plast=new datapoint();
			plast.bolvalid = false;
			foreach (datapoint p in ArrayListchartValues)
			{	
				// Segments join consecutive points, so a single point draws nothing. Interior
				// points have their dot filled twice.
				if(plast.bolvalid)
				{
					float ftLastX = intxaxislength * (plast.ftx - ftXorigin) / ftScaleX;
					float ftLastY = intyaxislength * (plast.fty - ftYorigin) / ftScaleY;
					float ftx = intxaxislength * (p.ftx - ftXorigin) / ftScaleX;
					float fty = intyaxislength * (p.fty - ftYorigin) / ftScaleY;
					
					Graphicsg.DrawLine(Penpblue, ftLastX, ftLastY, ftx, fty );
					Graphicsg.FillEllipse(Brushbblack, ftLastX - intdatapointsize / 2, ftLastY - intdatapointsize / 2, intdatapointsize, intdatapointsize);
					Graphicsg.FillEllipse(Brushbblack, ftx - intdatapointsize/2, fty - intdatapointsize/2, intdatapointsize, intdatapointsize);
				}
				plast=p;
			}
			Bitmapb.Save(FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
			Penpblue.Dispose(); Penpblack.Dispose(); Brushbblack.Dispose(); Fontfarial.Dispose();
		}


		//destuctors
		~LineChart()
		{
			Graphicsg.Dispose();
			Bitmapb.Dispose();
		}

		/// <summary>
		/// bolvalid only tells the drawing loop whether plast already holds a real point.
		/// </summary>
		private struct datapoint
		{
			public float ftx;
			public float fty;
			public bool bolvalid;
		}
	}
}
