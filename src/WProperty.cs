/*
 * Runs the chart's property window: twenty image buttons pick a Visifire chart type, two text
 * boxes set the Y-axis maximum and minimum, and four check boxes switch 3D, data labels, axis
 * titles and swapped rows and columns. Every change is pushed straight to the owning Window1,
 * which must be set as Owner before any handler runs. The settings live in static fields, so they
 * outlast the window and are shared by every instance. The expected order is InitData and/or
 * SetInitInfo to fill the statics, then ShowInitInfo to copy them into the controls, after which
 * the handlers keep statics and chart in step.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace LcGraph
{
    /// <summary>
    /// WProperty.xaml の相互作用ロジック
    /// </summary>
    public partial class WProperty : Window
    {
        /// <summary>
        /// The flags are static, so they keep their values when the window is closed and a new one
        /// is opened. SetInitInfo fills them, ShowInitInfo copies them into the check boxes, and
        /// each Click handler writes the new state back.
        /// </summary>
        static bool stGr3D;
        static bool stChangeRC;
        static bool stDataLabel;
        /// <summary>
        /// stMax and stMin hold the last accepted text of the limit boxes, and an empty string
        /// means no limit. The LostFocus handlers restore a box to this text when its input is
        /// rejected, and they pass the stored opposite limit to checkMaxMin.
        /// </summary>
        static string stMax;
        static string stMin;
        static bool stAxisTitle;
        /// <summary>
        /// sttype is the chart type currently applied. checkMinMax compares a new type against it,
        /// and the limit boxes pass it to checkMaxMin for its bounds, so each type handler must
        /// assign it only after calling checkMinMax.
        /// </summary>
        static Visifire.Charts.RenderAs sttype;

        /// <summary>
        /// dPointMax, dPointMin and dPointSum are data statistics given to InitData. checkMaxMin
        /// uses them as bounds: the maximum for ordinary types, the sum as the upper bound for
        /// stacked types, and the minimum as the lower bound for both.
        /// </summary>
        static double dPointMax;
        static double dPointMin;
        static double dPointSum;

        public WProperty()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // The cast needs Owner to be a Window1. Another window type throws
            // InvalidCastException, and a null Owner throws NullReferenceException on the call
            // below.
            ((Window1)Owner).clearWProperty();
        }
        
        /// <summary>
        /// グラフタイプ:縦棒ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image1_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The order matters. checkMinMax must see the old sttype to decide whether the Y
            // limits are cleared, then the chart is changed, and sttype is updated last. Assigning
            // sttype first would compare a type with itself, and the limits would never be
            // cleared.
            checkMinMax(sttype, Visifire.Charts.RenderAs.Column);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.Column);
            sttype = Visifire.Charts.RenderAs.Column;
        }

        /// <summary>
        /// グラフタイプ:横棒ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image2_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.Bar);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.Bar);
            sttype = Visifire.Charts.RenderAs.Bar;
        }

        /// <summary>
        /// グラフタイプ:折れ線グラフボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image3_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.Line);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.Line);
            sttype = Visifire.Charts.RenderAs.Line;
        }

        /// <summary>
        /// グラフタイプ:面積グラフボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image4_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.Area);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.Area);
            sttype = Visifire.Charts.RenderAs.Area;
        }

        /// <summary>
        /// グラフタイプ:ピラミッドグラフボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image5_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Pyramid falls into the ordinary category of checkMinMax, like Column or Line.
            // Switching between such types keeps the Y limits already entered.
            checkMinMax(sttype, Visifire.Charts.RenderAs.Pyramid);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.Pyramid);
            sttype = Visifire.Charts.RenderAs.Pyramid;
        }

        /// <summary>
        /// グラフタイプ:積み上げ縦棒ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image6_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.StackedColumn);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.StackedColumn);
            sttype = Visifire.Charts.RenderAs.StackedColumn;
        }

        /// <summary>
        /// グラフタイプ:積み上げ横棒ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image7_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.StackedBar);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.StackedBar);
            sttype = Visifire.Charts.RenderAs.StackedBar;
        }

        /// <summary>
        /// グラフタイプ:円グラフボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image8_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // From Column to Pie both types map to category 2, so checkMinMax leaves the limits
            // and the text boxes untouched.
            checkMinMax(sttype, Visifire.Charts.RenderAs.Pie);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.Pie);
            sttype = Visifire.Charts.RenderAs.Pie;
        }

        /// <summary>
        /// グラフタイプ:ドーナツ型グラフボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image9_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.Doughnut);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.Doughnut);
            sttype = Visifire.Charts.RenderAs.Doughnut;
        }

        /// <summary>
        /// グラフタイプ:ファネルグラフボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image10_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.StreamLineFunnel);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.StreamLineFunnel);
            sttype = Visifire.Charts.RenderAs.StreamLineFunnel;
        }

        /// <summary>
        /// グラフタイプ:100%縦棒ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image11_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Coming from any type that is not 100%, this clears both limits. From then on
            // checkMaxMin bounds new input to 0 through 100.
            checkMinMax(sttype, Visifire.Charts.RenderAs.StackedColumn100);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.StackedColumn100);
            sttype = Visifire.Charts.RenderAs.StackedColumn100;
        }

        /// <summary>
        /// グラフタイプ:100%横棒ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image12_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.StackedBar100);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.StackedBar100);
            sttype = Visifire.Charts.RenderAs.StackedBar100;
        }

        /// <summary>
        /// グラフタイプ:積み上げ面積グラフボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image13_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.StackedArea);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.StackedArea);
            sttype = Visifire.Charts.RenderAs.StackedArea;
        }

        /// <summary>
        /// グラフタイプ:レーダーチャートボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image14_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.Radar);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.Radar);
            sttype = Visifire.Charts.RenderAs.Radar;
        }

        /// <summary>
        /// グラフタイプ:散布図ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image15_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.Point);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.Point);
            sttype = Visifire.Charts.RenderAs.Point;
        }

        /// <summary>
        /// グラフタイプ:ステップライングラフボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image16_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.StepLine);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.StepLine);
            sttype = Visifire.Charts.RenderAs.StepLine;
        }

        /// <summary>
        /// グラフタイプ:縦棒ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image17_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // This runs the same sequence with the same type as image1. When Column is already
            // active, checkMinMax finds category 2 on both sides, so the limits are kept.
            checkMinMax(sttype, Visifire.Charts.RenderAs.Column);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.Column);
            sttype = Visifire.Charts.RenderAs.Column;
        }

        /// <summary>
        /// グラフタイプ:100%面積グラフボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image18_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.StackedArea100);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.StackedArea100);
            sttype = Visifire.Charts.RenderAs.StackedArea100;
        }

        /// <summary>
        /// グラフタイプ:バブルチャートボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image19_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.Bubble);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.Bubble);
            sttype = Visifire.Charts.RenderAs.Bubble;
        }

        /// <summary>
        /// グラフタイプ:ローソク足チャートボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void image20_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            checkMinMax(sttype, Visifire.Charts.RenderAs.CandleStick);
            ((Window1)Owner).setChartType(Visifire.Charts.RenderAs.CandleStick);
            sttype = Visifire.Charts.RenderAs.CandleStick;
        }

        /// <summary>
        /// グラフの種類(100%、積み上げ、通常)が変わったら最小値、最大値をクリアする
        /// </summary>
        /// <param name="oldType"></param>
        /// <param name="newType"></param>
        private void checkMinMax(Visifire.Charts.RenderAs oldType, Visifire.Charts.RenderAs newType)
        {
            // 変更前のタイプ
            int oldResult = 0;
            // Each type is sorted into one of three categories: 0 for 100% stacked, 1 for stacked,
            // and 2 for everything else, Pie, Radar and CandleStick included.
            switch (oldType)
            {
                // 100%グラフ
                case Visifire.Charts.RenderAs.StackedColumn100:
                case Visifire.Charts.RenderAs.StackedBar100:
                case Visifire.Charts.RenderAs.StackedArea100:
                    oldResult = 0;
                    break;

                // 積み上げグラフ
                case Visifire.Charts.RenderAs.StackedColumn:
                case Visifire.Charts.RenderAs.StackedBar:
                case Visifire.Charts.RenderAs.StackedArea:
                    oldResult = 1;
                    break;

                // 通常  
                default:
                    oldResult = 2;
                    break;
            }

            // 変更後のタイプ
            int newResult = 0;
            // The new type is sorted with the same table. Only the category numbers are compared
            // below, so moving between two types of the same category, such as StackedBar and
            // StackedArea, keeps the limits.
            switch (newType)
            {
                // 100%グラフ
                case Visifire.Charts.RenderAs.StackedColumn100:
                case Visifire.Charts.RenderAs.StackedBar100:
                case Visifire.Charts.RenderAs.StackedArea100:
                    newResult = 0;
                    break;

                // 積み上げグラフ
                case Visifire.Charts.RenderAs.StackedColumn:
                case Visifire.Charts.RenderAs.StackedBar:
                case Visifire.Charts.RenderAs.StackedArea:
                    newResult = 1;
                    break;

                // 通常  
                default:
                    newResult = 2;
                    break;
            }

            // タイプが変更されていたら最大値、最小値入力枠をクリアする
            // 100%グラフは、0～100で固定のため
            if (oldResult != newResult)
            {
                ((Window1)Owner).setYMinimum("");
                ((Window1)Owner).setYMaximum("");
                // The statics are cleared as well as the chart and the boxes. Otherwise a later
                // rejected entry would restore a limit that no longer applies to the chart.
                stMin = "";
                stMax = "";
                textBox_Min.Text = stMin;
                textBox_Max.Text = stMax;
            }
        }

        /// <summary>
        /// 100%グラフかをチェックする
        /// </summary>
        /// <returns></returns>
        private bool checkGrtype100()
        {
            // 100%グラフか
            if (sttype == Visifire.Charts.RenderAs.StackedColumn100 ||
               sttype == Visifire.Charts.RenderAs.StackedBar100 ||
               sttype == Visifire.Charts.RenderAs.StackedArea100)
            {
                // This is true only for StackedColumn100, StackedBar100 and StackedArea100.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 最小値の入力枠からフォーカスが外れた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Min_LostFocus(object sender, RoutedEventArgs e)
        {
            // The handler is wired only to textBox_Min, so sender is that box and the cast cannot
            // yield null.
            string newText = (sender as TextBox).Text;

            // 数字チェック
            double dTmp;
            // The parse uses the current culture, and only its success flag is used here. An empty
            // box removes the minimum, while text that is not a number restores the stored value.
            bool bParse = double.TryParse(newText, out dTmp);

            // 入力無なら
            if (newText == "")
            {
                ((Window1)Owner).setYMinimum(newText);
            }
            // 数字なら
            else if (bParse)
            {
                // The stored maximum is passed as the other bound, and only newText is read back.
                // For example, with stMax "10", entering "20" fails the min > max test, both
                // strings are cleared, and the box reverts to stMin.
                string sOther = stMax;

                // 最小値、最大値のチェックを行う
                checkMaxMin(sttype, ref sOther, ref newText);

                // 通常通り
                if (newText != "")
                {
                    ((Window1)Owner).setYMinimum(newText);
                }
                // 範囲外なら元の値に戻す
                else 
                {
                    (sender as TextBox).Text = stMin;
                }
            }
            // 数字以外
            else
            {
                (sender as TextBox).Text = stMin;
            }

            // 保持
            stMin = (sender as TextBox).Text;
        }

        /// <summary>
        /// 最大値の入力枠からフォーカスが外れた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Max_LostFocus(object sender, RoutedEventArgs e)
        {
            // The handler is wired only to textBox_Max. It mirrors the minimum handler with the
            // two roles swapped.
            string newText = (sender as TextBox).Text;

            // 数字チェック
            double dTmp;
            // An empty box removes the maximum. Text that is not a number restores the stored
            // value, and the chart is not told anything.
            bool bParse = double.TryParse(newText, out dTmp);

            // 入力無なら
            if (newText == "")
            {
                ((Window1)Owner).setYMaximum(newText);
            }
            // 数字なら
            else if (bParse)
            {
                // Here newText fills the strMax slot and the stored minimum fills strMin. For
                // example, on a Line chart with dPointMin 5, entering "3" fails the test dTmpMax
                // <= dMin, so the box reverts to stMax.
                string otherText = stMin;

                // 最小値、最大値のチェックを行う
                checkMaxMin(sttype, ref newText, ref otherText);
              
                // 通常通り
                if (newText != "")
                {
                    ((Window1)Owner).setYMaximum(newText);
                }
                // 範囲外なら元の値に戻す
                else
                {
                    (sender as TextBox).Text = stMax;
                }
            }
            // 数字以外
            else
            {
                (sender as TextBox).Text = stMax;
            }

            // 保持
            stMax = (sender as TextBox).Text;
        }

        /// <summary>
        /// 3Dグラフにするかどうか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_3D_Click(object sender, RoutedEventArgs e)
        {
            // The check box is two-state, so IsChecked is true or false here and Value does not
            // throw.
            bool bCheck = (sender as CheckBox).IsChecked.Value;
            if (bCheck)
            {
                ((Window1)this.Owner).set3D(true);
            }
            else
            {
                ((Window1)this.Owner).set3D(false);
            }

            // 保持
            stGr3D = bCheck;
        }

        /// <summary>
        /// データの座標を逆にするかどうか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_ChamgeRC_Click(object sender, RoutedEventArgs e)
        {
            // The Y limits of the chart, the statics and the boxes are reset before the swap,
            // because after swapping rows and columns the plotted values belong to the other
            // orientation.
            bool bCheck = (sender as CheckBox).IsChecked.Value;

            // Y軸の最小値、最大値をクリアする(それぞれの座標軸の値のため)
            ((Window1)Owner).ClrYMinimum();
            ((Window1)Owner).ClrYMaximum();
            stMin = "";
            stMax = "";
            textBox_Min.Text = stMin;
            textBox_Max.Text = stMax;

            ((Window1)Owner).setChamgeRC(bCheck);
            // This is kept so that ShowInitInfo shows the same state when the window is opened
            // again.
            stChangeRC = bCheck;
        }

        /// <summary>
        /// データラベルを表示するかどうか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_DataLabel_Click(object sender, RoutedEventArgs e)
        {
            // The state goes to the chart first and is then kept for the next ShowInitInfo.
            bool bCheck = (sender as CheckBox).IsChecked.Value;
            ((Window1)Owner).setDataLabel(bCheck);
            stDataLabel = bCheck;
        }

        /// <summary>
        /// 軸ラベルを表示するかどうか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_AxisTitle_Click(object sender, RoutedEventArgs e)
        {
            // The same pattern applies here: the chart is updated, then the static copy is kept
            // for reopening the window.
            bool bCheck = (sender as CheckBox).IsChecked.Value;
            ((Window1)Owner).setAxisTitle(bCheck);
            stAxisTitle = bCheck;
        }

        /// <summary>
        /// 最小値、最大値チェック
        /// </summary>
        /// <param name="type"></param>
        /// <param name="strMax"></param>
        /// <param name="strMin"></param>
        public void checkMaxMin(Visifire.Charts.RenderAs type, ref string strMax, ref string strMin)
        {
            // 100% or 積み上げ
            double dMax;
            double dMin;

            // The bounds depend on the given type. A 100% type is fixed to 0 through 100, a
            // stacked type runs from the data minimum to the data sum, and every other type runs
            // from the data minimum to the data maximum.
            if (type == Visifire.Charts.RenderAs.StackedColumn100
                || type == Visifire.Charts.RenderAs.StackedBar100
                || type == Visifire.Charts.RenderAs.StackedArea100)
            {
                // 制限をかける
                dMax = 100;
                dMin = 0;
            }
            else if (type == Visifire.Charts.RenderAs.StackedColumn
                || type == Visifire.Charts.RenderAs.StackedBar
                || type == Visifire.Charts.RenderAs.StackedArea)
            {
                // 制限をかける
                dMax = dPointSum;
                // For example, with point values 2, 5 and 8, a stacked type accepts a maximum
                // above 2 and a minimum below 15.
                dMin = dPointMin;
            }
            else
            {
                // 制限をかける
                dMax = dPointMax;
                dMin = dPointMin;
            }

            double dTmpMax;
            double dTmpMin;

            // 数字チェック
            bool UseMaxFlg = double.TryParse(strMax, out dTmpMax);
            // Either string may be empty, because the callers pass the stored opposite limit,
            // which may be unset. An empty string fails the parse just like text.
            bool UseMinFlg = double.TryParse(strMin, out dTmpMin);

            // どちらも使用できない場合はそのまま抜ける
            if(UseMaxFlg == false)
            {
                // Any unusable string comes back empty. The callers treat an empty result as
                // rejected, except that the opposite limit is only a reference and is discarded.
                strMax = "";
            }
            if(UseMinFlg == false)
            {
                strMin = "";
            }
            // When neither value parses, there is nothing to compare, and both strings are already
            // empty.
            if ((UseMaxFlg == false) && (UseMinFlg == false))
            {
                return;
            }

            // どちらも使用できる場合、MaxにMinより小さい数
            if(UseMaxFlg == true)
            {
                if(UseMinFlg == true)
                { 
                    // A minimum above the maximum empties both strings and returns, so the entry
                    // is rejected whichever box was edited. Equal values pass this test.
                    if(dTmpMin > dTmpMax)
                    {
                        strMax = "";
                        strMin = "";
                        return;
                    }

                }

                // The maximum must lie strictly above the lower bound. On a 100% chart, for
                // example, "0" is rejected because 0 <= 0.
                if (dTmpMax <= dMin)
                {
                    strMax = "";
                }
            }
            
            // minが使用できる場合
            if (UseMinFlg == true )
            {
                // The minimum must lie strictly below the upper bound. On a 100% chart "100" is
                // rejected, and on a Line chart with data maximum 40, "50" is rejected.
                if(dTmpMin >= dMax)
                {
                    strMin = "";
                }
            }
        }

        /// <summary>
        /// 最小値、最大値の初期化
        /// </summary>
        /// <param name="Max"></param>
        /// <param name="Min"></param>
        /// <param name="Sum"></param>
        public void InitData(double Max, double Min, double Sum)
        {
            // Both limits are reset, and the data statistics are stored for checkMaxMin. Call this
            // before the boxes are used, or validation runs against zero bounds.
            stMax = "";
            stMin = "";
            dPointSum = Sum;
            dPointMax = Max;
            dPointMin = Min;
        }

        /// <summary>
        /// This loads the saved state into the statics without touching the chart. Each flag is
        /// true only for the exact text "TRUE", so "true", "True", null or empty all give false.
        /// </summary>
        public void SetInitInfo(string Gr3D, string ChangeRC, string DataLabel, string Max, string Min, Visifire.Charts.RenderAs type, string AxisTitle)
        {
            stMax = Max;
            stMin = Min;
            sttype = type;
            if (Gr3D == "TRUE")
            {
                stGr3D = true;
            }
            else
            {
                stGr3D = false;
            }
            if(DataLabel == "TRUE")
            {
                stDataLabel = true;
            }
            else
            {
                stDataLabel = false;
            }
            if(ChangeRC == "TRUE")
            {
                stChangeRC = true;
            }
            else
            {
                stChangeRC = false;
            }
            if(AxisTitle == "TRUE")
            {
                stAxisTitle = true;
            }
            else
            {
                stAxisTitle = false;
            }
        }

        /// <summary>
        /// プロパティ画面の初期化
        /// </summary>
        public void ShowInitInfo()
        {
            // Setting IsChecked and Text in code raises neither Click nor LostFocus, so this only
            // shows the stored state and sends nothing to the owner.
            checkBox_3D.IsChecked = stGr3D;
            checkBox_DataLabel.IsChecked = stDataLabel;
            checkBox_ChamgeRC.IsChecked = stChangeRC;
            checkBox_AxisTitle.IsChecked = stAxisTitle;
            textBox_Min.Text = stMin;
            textBox_Max.Text = stMax;
        }
    }
}
