/*
 * Stand-in for the Visifire charting library, which no package registry serves. It holds only the
 * members that LcGraph calls and draws nothing: the chart keeps its titles, series, points and
 * axes as plain values so that the program's code runs. Build against the library's own assembly
 * to draw the chart (see README.md).
 */
using System.Collections.Generic;
using System.Windows;

namespace Visifire.Charts
{
	public enum RenderAs
	{
		Column, Bar, Line, Pie, Pyramid, StackedColumn, StackedBar, Area, Doughnut, StreamLineFunnel,
		StackedColumn100, StackedBar100, StackedArea, Radar, Point, StackedArea100, Bubble, CandleStick, StepLine
	}

	public enum AxisTypes
	{
		Primary
	}

	public class Chart : Visifire.Commons.ChartElement
	{
		public List<Title> Titles = new List<Title>();
		public List<DataSeries> Series = new List<DataSeries>();
		// A chart has one X and one Y axis from the start.
		public List<Axis> AxesX = new List<Axis> { new Axis() };
		public List<Axis> AxesY = new List<Axis> { new Axis() };
		public bool View3D;
		public bool ToolBarEnabled;
		public bool ScrollingEnabled;

		// The stand-in has no picture to export.
		public void Export()
		{
		}
	}

	public class Title : Visifire.Commons.ChartElement
	{
		public string Text;
	}

	public class Axis
	{
		public string Title;
		public string AxisMinimum;
		public string AxisMaximum;
	}

	public class DataSeries
	{
		public RenderAs RenderAs;
		public AxisTypes AxisYType;
		public List<DataPoint> DataPoints = new List<DataPoint>();
		public string LegendText;
		public bool? Enabled;
		public double StartAngle;
		public int ZIndex;
	}

	public class DataPoint
	{
		public double XValue;
		public double YValue;
		public double ZValue;
		public double[] YValues;
		public string LabelText;
		public bool? LabelEnabled;
		public string AxisXLabel;
	}
}

namespace Visifire.Commons
{
	// The WPF element under the chart and its titles: it takes a size and mouse events and draws nothing.
	public class ChartElement : FrameworkElement
	{
	}
}
