/*
 * Builds a Visifire chart from the rows in LcdbData.Instance and shows it inside grid1. The data
 * is loaded from XML when the program gets a command-line argument. The constructor loads the
 * data, then creates the XAML controls, then builds the chart. Window_Loaded then gives value
 * statistics and the stored settings to the shared WProperty window, and applies the Y limits and
 * axis titles it returns. Series are laid out in one of three ways: one per row, one per data
 * column (Data1 to Data5), or a single X/Y/Z point series. The public setters change the existing
 * chart in place, or rebuild its series using the remembered chartType.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using Visifire.Charts;
using Visifire.Commons;
using System.Windows.Threading;
using System.Windows.Media.Converters;

namespace LcGraph
{
	/// <summary>
	/// Window1.xaml の相互作用ロジック
	/// </summary>
	public partial class Window1 : Window
	{
		/// <summary>
		/// Created only in CreateChart. Every other method uses it without a null check, so
		/// CreateChart must run before any of them; the constructor makes sure of this.
		/// </summary>
		private Chart chart;
		/// <summary>
		/// Updated by CreateChart, and by setChartType only when that call is not rejected.
		/// setChamgeRC rebuilds the series with this value, so a type change survives a switch
		/// between rows and columns.
		/// </summary>
		private RenderAs chartType; // 適用中のグラフの種類
		/// <summary>
		/// Static, so every instance of this window shares one settings window. It is created
		/// lazily in Window_Loaded or button1_Click, and clearWProperty resets it so that the next
		/// use creates a fresh one.
		/// </summary>
		private static WProperty _F2;

		private void Update(DataSeries ds) 
		{
		}

		System.Random rand = new Random(DateTime.Now.Millisecond);

		public Window1()
		{
			// Element 0 is the program path, so a length of at least 2 means the user passed at
			// least one argument. The whole array is handed on.
			string[] cmds = Environment.GetCommandLineArgs();

			if (cmds.Length >= 2){
				LcdbData.LoadFromXmlFile(cmds);
			}

			// Must come before CreateChart, because CreateChart adds the chart to grid1, and grid1
			// exists only after the XAML is loaded.
			InitializeComponent();

			CreateChart();
		}

		public void clearWProperty()
		{
			_F2 = null;
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			if (_F2 == null) { _F2 = new WProperty(); _F2.Owner = this; }
			double dMax, dMin, dSum;
			// For example, the rows (3, 4) and (10, -2) give dMax 10, dMin -2 and dSum 8, which is
			// the larger of the row sums 7 and 8.
			calcMaxMin(out dMax, out dMin, out dSum);
			_F2.InitData(dMax, dMin, dSum);

			string YMax = LcdbData.Instance.GrMax;
			string YMin = LcdbData.Instance.GrMin;
			RenderAs renderAs = getRenderAsFromStr(LcdbData.Instance.GrType);

			// YMax and YMin are passed by ref, so the axis limits set below use whatever values
			// checkMaxMin leaves in them, not the raw stored strings.
			_F2.checkMaxMin(renderAs, ref YMax, ref YMin);

			_F2.SetInitInfo(
				LcdbData.Instance.Gr3D,
				LcdbData.Instance.ChangeRC,
				LcdbData.Instance.DataLabel,
				YMax,
				YMin,
				renderAs, "TRUE"
			);
			// Text that does not parse as a number clears the limit, so the chart scales itself on
			// that side.
			setYMaximum(YMax);
			setYMinimum(YMin);
			setAxisTitle(true);
		}

		private void title_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Clicking the chart title exports the chart through Visifire's Export.
			chart.Export();
		}

		// ------------------------------スクリーン幅変更時
		private void grid1_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// The chart follows the grid's size, so the fixed 400 by 300 from CreateChart lasts
			// only until the first size change.
			chart.Height = e.NewSize.Height;
			chart.Width = e.NewSize.Width;
		}

		//----------------------------------- "設定"ウィンドウ開く
		private void button1_Click(object sender, RoutedEventArgs e)
		{
			if (_F2 == null) { _F2 = new WProperty(); _F2.Owner = this; }
			_F2.Top = this.Top;
			// Places the settings window against the right edge of this window, level with its
			// top.
			_F2.Left = this.Left + this.Width;
			_F2.Show();
			_F2.ShowInitInfo();
		}

        public void CreateChart()
        {
            try
            {
                chart = new Chart();

                chart.Width = 400;
                chart.Height = 300;

                //Create a new Title
                Title title = new Title();
                title.Text = LcdbData.Instance.Title;
                //mouse down
				title.MouseLeftButtonDown += new MouseButtonEventHandler(title_MouseLeftButtonDown);
                chart.Titles.Add(title);
				
				// The comparison is exact and case-sensitive: only the string "TRUE" turns on 3D,
				// and "true" or null leaves it off.
				if (LcdbData.Instance.Gr3D == "TRUE")
				{
					chart.View3D = true;
				}
				else
				{
					chart.View3D = false;
				}

				chart.ToolBarEnabled = true;

				RenderAs renderAsType = getRenderAsFromStr(LcdbData.Instance.GrType);
				chartType = renderAsType;

				// ChangeRC set to "TRUE" builds one series per row, with the data columns on the X
				// axis. Any other value builds one series per data column, with the row names on
				// the X axis.
				if (LcdbData.Instance.ChangeRC == "TRUE")
				{
					setSeries(true, renderAsType); //1 OneSeries
				}
				else
				{
					setSeries(false, renderAsType); //マルチデータ
				}

				// Reached only if no exception occurred. On failure the message box is shown and
				// the chart is never added to the grid, although the chart field is already set.
				grid1.Children.Add(chart);
			}
			catch (Exception ex)
				{
				MessageBox.Show(ex.Message);
			}

			
		}


		/// <summary>
		/// dMax and dMin start at 0, so the range always includes 0: values from 5 to 20 give dMin
		/// 0. dSum is the largest single row sum, not a grand total, and it stays 0 if every row
		/// sum is negative. Fields that are null or not numeric fail TryParse and are skipped.
		/// </summary>
		private void calcMaxMin(out double dMax, out double dMin, out double dSum)
		{
			dSum = 0;
			dMax = 0;
			dMin = 0;
			double d; // 中途変数
			double rowSum;

			foreach (LcdbData.Itemdata id in LcdbData.Instance.SoarEmployee)
			{
				rowSum = 0;

				// 合計
				if (double.TryParse(id.Data1, out d))
				{
					rowSum += d;
					if (dMax < d) dMax = d;
					if (dMin > d) dMin = d;
				}

				if (double.TryParse(id.Data2, out d))
				{
					rowSum += d;
					if (dMax < d) dMax = d;
					if (dMin > d) dMin = d;
				}

				if (double.TryParse(id.Data3, out d))
				{
					rowSum += d;
					if (dMax < d) dMax = d;
					if (dMin > d) dMin = d;
				}

				if (double.TryParse(id.Data4, out d))
				{
					rowSum += d;
					if (dMax < d) dMax = d;
					if (dMin > d) dMin = d;
				}

				if (double.TryParse(id.Data5, out d))
				{
					rowSum += d;
					if (dMax < d) dMax = d;
					if (dMin > d) dMin = d;
				}

				if (dSum < rowSum)
				{
					dSum = rowSum;
				}
			}
		}


		/// <summary>
		/// Matching is exact and case-sensitive. Unknown or null text falls back to Column.
		/// "ColumnLine" maps to StepLine, which the series builders treat as a marker: the first
		/// series is drawn as a line and the others as columns.
		/// </summary>
		private RenderAs getRenderAsFromStr(string st)
		{
			//"Column" "Bar" "Line" "Point" "Pie" "CandleStick" グラフの種類
			switch (st)
			{
				case "Column":	 return RenderAs.Column;
				case "Bar":		 return RenderAs.Bar;
				case "Line":	 return RenderAs.Line;
				case "Pie":		 return RenderAs.Pie;
				case "Pyramid":  return RenderAs.Pyramid;

				case "StackedColumn":		return RenderAs.StackedColumn;
				case "StackedBar":		return RenderAs.StackedBar;
				case "Area":			return RenderAs.Area;
				
				case "Doughnut":			return RenderAs.Doughnut;
				case "StreamLineFunnel":			return RenderAs.StreamLineFunnel;
				case "StackedColumn100":				return RenderAs.StackedColumn100;
				case "StackedBar100":				return RenderAs.StackedBar100;
				case "StackedArea":				return RenderAs.StackedArea;
				case "Radar":				return RenderAs.Radar;
				case "Point":					return RenderAs.Point;
				case "StackedArea100":			return RenderAs.StackedArea100;
				case "Bubble":					return RenderAs.Bubble;
				case "CandleStick":				return RenderAs.CandleStick;
				case "ColumnLine":				return RenderAs.StepLine;

			  default:			 return RenderAs.Column;
			}
		
		}


		/// <summary>
		/// affects series only
		/// </summary>
		/// <param name="type"></param>
		private void setSeries(bool flg, Visifire.Charts.RenderAs type)
		{
			chart.ScrollingEnabled = false;
			// Cleared before the empty-data check, so with no rows the chart is left with no
			// series.
			chart.Series.Clear();
			if (LcdbData.Instance.SoarEmployee.Count == 0) { return; } // 行データなし

			if (flg)
			{
				setOneSeriesChg(type);
			}
			else
			{
				// In column mode, Point and Bubble use one series where Data1, Data2 and Data3 are
				// taken as X, Y and Z, instead of one series per column.
				if ((type == RenderAs.Point) || (type == RenderAs.Bubble) )
				{
					// Point なら直接打ち。
					setSeriesPoint(type);
				}
				else 
				{
					// 複数データを個別に設定
					setOneSeries1(type);
					// Each builder returns early when the first row's matching DataN is null, so
					// the number of series depends on row 0 only.
					setOneSeries2(type);
					setOneSeries3(type);
					setOneSeries4(type);
					setOneSeries5(type);
				}
			}

		}

		// Pointしかつかわんだろう
		private void setSeriesPoint(Visifire.Charts.RenderAs type)
		{
			// Only the first row is checked. Later rows with a null Data1 still get a point.
			if (LcdbData.Instance.SoarEmployee[0].Data1 == null) { return; }

			DataSeries dataSeries = new DataSeries();
				if (type == RenderAs.StepLine)	{ dataSeries.RenderAs = RenderAs.Column; }
				else dataSeries.RenderAs = type;

			dataSeries.AxisYType = Visifire.Charts.AxisTypes.Primary;

			foreach (LcdbData.Itemdata idts in LcdbData.Instance.SoarEmployee)
			{
				DataPoint dp = new DataPoint();

				// double.Parse throws on text that is not numeric. During CreateChart the catch
				// there reports it; from setChamgeRC it propagates to the caller.
				if (idts.Data1 != null) dp.XValue = double.Parse(idts.Data1);
				if (idts.Data2 != null) dp.YValue = double.Parse(idts.Data2);
				if (idts.Data3 != null) dp.ZValue = double.Parse(idts.Data3);

				dp.LabelText = idts.Name;
				// Labels stay off here whatever the DataLabel setting is.
				dp.LabelEnabled = false;

				dataSeries.DataPoints.Add(dp);
			}

			dataSeries.LegendText = LcdbData.Instance.NameData1;
			dataSeries.Enabled = true;

			chart.Series.Add(dataSeries);
		}

		/// <summary>
		/// One series per row, with one point for each non-null DataN, labelled on the X axis with
		/// NameDataN. Rows with nulls therefore get fewer points than the others.
		/// </summary>
		private void setOneSeriesChg(Visifire.Charts.RenderAs type)
        {
			bool flg;
			if (LcdbData.Instance.DataLabel == "TRUE") { flg = true; }
			else { flg = false; }

			int i = 0;
            foreach (LcdbData.Itemdata idt in LcdbData.Instance.SoarEmployee)
            {
                DataSeries dataSeries = new DataSeries();

				// StepLine case: the first row becomes a line and every later row a column. Any
				// other type is applied to every row unchanged.
				if (type == RenderAs.StepLine) // 折線対象外ならこのまま
				{
					// 最初の一つを折線にしてColumnの指定外にして折る
					if (i == 0) dataSeries.RenderAs = RenderAs.Line;
					else		dataSeries.RenderAs = RenderAs.Column;
				}
				else dataSeries.RenderAs = type;

				// 270 sets the starting angle used when the series is drawn as a pie.
				dataSeries.StartAngle = 270; //Pie開始アングル

				if (idt.Data1 != null)
				{
					DataPoint dasCs1 = new DataPoint();
					dasCs1.YValue = double.Parse(idt.Data1);
					dasCs1.AxisXLabel = LcdbData.Instance.NameData1;
					dasCs1.LabelEnabled = flg;
					dataSeries.DataPoints.Add(dasCs1);
				}
				if (idt.Data2 != null)
				{
					DataPoint dasCs2 = new DataPoint();
					dasCs2.YValue = double.Parse(idt.Data2);
					dasCs2.AxisXLabel = LcdbData.Instance.NameData2;
					dasCs2.LabelEnabled = flg;
					dataSeries.DataPoints.Add(dasCs2);
				}

				if (idt.Data3 != null)
				{
					DataPoint dasCs3 = new DataPoint();
					dasCs3.YValue = double.Parse(idt.Data3);
					dasCs3.AxisXLabel = LcdbData.Instance.NameData3;
					dasCs3.LabelEnabled = flg;
					dataSeries.DataPoints.Add(dasCs3);
				}
				if (idt.Data4 != null)
				{
					DataPoint dasCs4 = new DataPoint();
					dasCs4.YValue = double.Parse(idt.Data4);
					dasCs4.AxisXLabel = LcdbData.Instance.NameData4;
					dasCs4.LabelEnabled = flg;
					dataSeries.DataPoints.Add(dasCs4);
				}
				if (idt.Data5 != null)
				{
					DataPoint dasCs5 = new DataPoint();
					dasCs5.YValue = double.Parse(idt.Data5);
					dasCs5.AxisXLabel = LcdbData.Instance.NameData5;
					dasCs5.LabelEnabled = flg;
					dataSeries.DataPoints.Add(dasCs5);
				}

                dataSeries.LegendText = idt.Name;
                dataSeries.Enabled = true;

                chart.Series.Add(dataSeries);
                i++;
            }
        }

		/// <summary>
		/// Builds the Data1 series across all rows. Each point also carries Data1 to Data4 in
		/// YValues, and slots whose field is null stay 0.
		/// </summary>
		private void setOneSeries1(Visifire.Charts.RenderAs type)
		{
			bool flg;
			if (LcdbData.Instance.DataLabel == "TRUE") { flg = true; }
			else { flg = false; }

			if (LcdbData.Instance.SoarEmployee[0].Data1 == null) { return; }

			DataSeries dataSeries1 = new DataSeries();
				if (type == RenderAs.StepLine)
				{ dataSeries1.ZIndex = 10;
					dataSeries1.RenderAs = RenderAs.Line;
				}
				else { dataSeries1.RenderAs = type; }

			dataSeries1.StartAngle = 270; //Pie開始アングル
			dataSeries1.AxisYType = Visifire.Charts.AxisTypes.Primary;

			foreach (LcdbData.Itemdata idt in LcdbData.Instance.SoarEmployee)
			{
				DataPoint dap1 = new DataPoint();

				{
					dap1.YValues = new double[4]; // $y0〜$y3 for labeling
					if (idt.Data1 != null) dap1.YValues[0] = double.Parse(idt.Data1);
					if (idt.Data2 != null) dap1.YValues[1] = double.Parse(idt.Data2);
					if (idt.Data3 != null) dap1.YValues[2] = double.Parse(idt.Data3);
					if (idt.Data4 != null) dap1.YValues[3] = double.Parse(idt.Data4);
				}

				// A row whose Data1 is null keeps the DataPoint's default YValue but is still
				// added under its row name.
				if (idt.Data1 != null) dap1.YValue = double.Parse(idt.Data1);
				dap1.AxisXLabel = idt.Name;
				dap1.LabelEnabled = flg;

				dataSeries1.DataPoints.Add(dap1);
			}

			dataSeries1.LegendText = LcdbData.Instance.NameData1;
			dataSeries1.Enabled = true;

			chart.Series.Add(dataSeries1);
		}

		/// <summary>
		/// Same pattern as setOneSeries1, for Data2, without the YValues array and without the
		/// StepLine line case. In the StepLine case this series is always a column.
		/// </summary>
		private void setOneSeries2(Visifire.Charts.RenderAs type)
		{
			bool flg;
			if (LcdbData.Instance.DataLabel == "TRUE") { flg = true; }
			else { flg = false; }
			
			if (LcdbData.Instance.SoarEmployee[0].Data2 == null) { return; }

			DataSeries dataSeries2 = new DataSeries();
				if (type == RenderAs.StepLine) { dataSeries2.RenderAs = RenderAs.Column; }
				else { dataSeries2.RenderAs = type; }

			foreach (LcdbData.Itemdata idt in LcdbData.Instance.SoarEmployee)
			{
				DataPoint dap2 = new DataPoint();
				if (idt.Data2 != null) dap2.YValue = double.Parse(idt.Data2);
				dap2.AxisXLabel = idt.Name;
				dap2.LabelEnabled = flg;

				dataSeries2.DataPoints.Add(dap2);
			}

			dataSeries2.LegendText = LcdbData.Instance.NameData2;
			dataSeries2.Enabled = true;

			chart.Series.Add(dataSeries2);
		}

		/// <summary>
		/// Data3 version of the per-column builder. It is skipped entirely when row 0 has no Data3.
		/// </summary>
		private void setOneSeries3(Visifire.Charts.RenderAs type)
		{
			bool flg;
			if (LcdbData.Instance.DataLabel == "TRUE") { flg = true; }
			else { flg = false; }

			if (LcdbData.Instance.SoarEmployee[0].Data3 == null) { return; }

			DataSeries dataSeries3 = new DataSeries();
				if (type == RenderAs.StepLine) { dataSeries3.RenderAs = RenderAs.Column; }
				else { dataSeries3.RenderAs = type; }

			foreach (LcdbData.Itemdata idt in LcdbData.Instance.SoarEmployee)
			{
				DataPoint dap3 = new DataPoint();
				if (idt.Data3 != null) dap3.YValue = double.Parse(idt.Data3);
				dap3.AxisXLabel = idt.Name;
				dap3.LabelEnabled = flg;

				dataSeries3.DataPoints.Add(dap3);
			}

			dataSeries3.LegendText = LcdbData.Instance.NameData3;
			dataSeries3.Enabled = true;
			
			chart.Series.Add(dataSeries3);
		}

		/// <summary>
		/// Data4 version of the per-column builder.
		/// </summary>
		private void setOneSeries4(Visifire.Charts.RenderAs type)
		{
			bool flg;
			if (LcdbData.Instance.DataLabel == "TRUE") { flg = true; }
			else { flg = false; }

			if (LcdbData.Instance.SoarEmployee[0].Data4 == null) { return; }

			DataSeries dataSeries4 = new DataSeries();
				if (type == RenderAs.StepLine) { dataSeries4.RenderAs = RenderAs.Column; }
				else { dataSeries4.RenderAs = type; }

			dataSeries4.AxisYType = AxisTypes.Primary;
			foreach (LcdbData.Itemdata idt in LcdbData.Instance.SoarEmployee)
			{
				DataPoint dap4 = new DataPoint();
				if (idt.Data4 != null) dap4.YValue = double.Parse(idt.Data4);
				dap4.AxisXLabel = idt.Name;
				dap4.LabelEnabled = flg;

				dataSeries4.DataPoints.Add(dap4);
			}

			dataSeries4.LegendText = LcdbData.Instance.NameData4;
			dataSeries4.Enabled = true;

			chart.Series.Add(dataSeries4);
		}

		/// <summary>
		/// Data5 version. It is the last series added, so with all five columns present it sits at
		/// index 4.
		/// </summary>
		private void setOneSeries5(Visifire.Charts.RenderAs type)
		{
			bool flg;
			if (LcdbData.Instance.DataLabel == "TRUE") { flg = true; }
			else { flg = false; }

			if (LcdbData.Instance.SoarEmployee[0].Data5 == null) { return; }

			DataSeries dataSeries5 = new DataSeries();
				if (type == RenderAs.StepLine) { dataSeries5.RenderAs = RenderAs.Column; }
				else { dataSeries5.RenderAs = type; }

			dataSeries5.AxisYType = AxisTypes.Primary;
			foreach (LcdbData.Itemdata idt in LcdbData.Instance.SoarEmployee)
			{
				DataPoint dap5 = new DataPoint();
				if (idt.Data5 != null) dap5.YValue = double.Parse(idt.Data5);
				dap5.AxisXLabel = idt.Name;
				dap5.LabelEnabled = flg;

				dataSeries5.DataPoints.Add(dap5);
			}

			dataSeries5.LegendText = LcdbData.Instance.NameData5;
			dataSeries5.Enabled = true;

			chart.Series.Add(dataSeries5);
		}


		// --------------------------------グラフ描画エリア関連-----------------------------
		public void setChartType(Visifire.Charts.RenderAs type)
		{
			// Pie サイズがおかしくなる
			if (chart.Series.Count > 1)
			{
				// With more than one series, pie-like types are refused outright. The chart and
				// chartType then stay as they were.
				if (type == RenderAs.Pie || type == RenderAs.Pyramid || type == RenderAs.Doughnut || type == RenderAs.StreamLineFunnel)
				{ return; }
			}
			chartType = type;
			
			for (int i = 0; i < chart.Series.Count; i++)
			{
				// A null entry ends the loop, so series after it keep their old RenderAs.
				if (chart.Series[i] == null) { return; }

				DataSeries ds = chart.Series[i];
				if (type == RenderAs.StepLine)
				{
					// Same convention as the builders: for StepLine, series 0 becomes a line drawn
					// on top and the rest become columns.
					if (i == 0) { ds.ZIndex = 10; ds.RenderAs = RenderAs.Line; }
					else ds.RenderAs = RenderAs.Column;
				}
				else { ds.RenderAs = type; }

				// Queues Update for each series on the chart's dispatcher, so it runs after this
				// method has changed every series.
				chart.Dispatcher.BeginInvoke(new Action<DataSeries>(Update), ds);
			}
			
		}

		public void set3D(bool flg)
		{
			// Takes effect on the existing chart without rebuilding the series.
			chart.View3D = flg;
		}

		// --------------------------X-Y軸のタイトル
		public void setAxisTitle(bool flg)
		{
			// True copies the stored titles, skipping any that are null, so an old title stays.
			// False blanks both. Only the first Y and first X axis are touched, and nothing
			// happens while the chart has no axes.
			if (flg)
			{
				if (chart.AxesY.Count != 0)
				{
					Axis axisY = chart.AxesY[0];
					if (LcdbData.Instance.YTitle1 != null){ axisY.Title = LcdbData.Instance.YTitle1; 	}
				}

				if (chart.AxesX.Count != 0)
				{
					Axis axisX = chart.AxesX[0];
					if (LcdbData.Instance.XTitle != null){ axisX.Title = LcdbData.Instance.XTitle;	}
				}
				return;
			}

			if (chart.AxesY.Count != 0)
			{
				Axis axisY = chart.AxesY[0];
				axisY.Title = "";
			}

			if (chart.AxesX.Count != 0)
			{
				Axis axisX = chart.AxesX[0];
				axisX.Title = "";
			}
		}

		// --------------------------Y最小値
		public void ClrYMinimum()
		{
			if (chart.AxesY.Count != 0)
			{
				Axis axisY = chart.AxesY[0];
				// A null minimum lets the chart choose its own lower bound.
				axisY.AxisMinimum = null;
			}
		}
		
		// -------------------------Y最大値
		public void ClrYMaximum()
		{
			if (chart.AxesY.Count != 0)
			{
				Axis axisY = chart.AxesY[0];
				axisY.AxisMaximum = null;
			}
		}

		public void setYMinimum(string min)
		{
			if (chart.AxesY.Count != 0)
			{
				double d;
				// Only the parse result matters. "abc" or "" clears the minimum, while "100" is
				// stored as the original string, not the parsed number.
				bool bZ = double.TryParse(min, out d);

				Axis axisY = chart.AxesY[0];

				if (!bZ || min == "")
				{
					axisY.AxisMinimum = null;	return;
				}

				axisY.AxisMinimum = min;
			}
		}

		public void setYMaximum(string max)
		{
			if (chart.AxesY.Count != 0)
			{
				double d;
				bool bZ = double.TryParse(max, out d);

				Axis axisY = chart.AxesY[0];

				// Same rule as setYMinimum, applied to the upper bound.
				if (!bZ || max == "")
				{
					axisY.AxisMaximum = null;	return;
				}
				axisY.AxisMaximum = max;
			}
		}

		// -------------------------------金額表示

		public void setDataLabel(bool flg)
		{
			// Switches the labels of every point in every series. A null series stops the loop
			// early.
			for (int i = 0; i < chart.Series.Count; i++)
			{
				if (chart.Series[i] == null) { return; }

				DataSeries ds = chart.Series[i];
				for (int j = 0; j < ds.DataPoints.Count; j++)
				{
					ds.DataPoints[j].LabelEnabled = flg;
				}
			}
		}

		// -----------------------データ切替領域関連-----------------------------
		public void setChamgeRC(bool flg)
		{
			// Rebuilds only when series already exist, using chartType. After a build that
			// produced no series (no rows, or row 0 all null), this does nothing.
			if (chart.Series.Count != 0)
			{
				setSeries(flg, chartType);
			}
		}

	}
}
