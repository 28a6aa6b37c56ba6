using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using Quasaren.Globalizator;

namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// GUI-object from Calsavex.BaseGUI. Flowchart.
    /// </summary>
    public class FlowChart : UserControl
    {


        /// <summary>
        /// Language id for ("Last sample").
        /// </summary>
        public static string text_lastSample = "Last sample";

        /// <summary>
        /// Translates the static strings.
        /// </summary>
        static FlowChart()
        {
            // Runs once before the first use of the type, so text_lastSample is translated before
            // any instance reads it.
            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(Quasaren.Forms.NBase_GUI.Controls.FlowChart), "");
        }

        /// <summary>
        /// Main constructor.
        /// </summary>
        public FlowChart()
        {
            // Every sample queue and its sampleArray snapshot are read and replaced under this
            // lock, from AddSample, resizing, Clear and OnPaint.
            lockSmples = new object();
            minValue = 0;
            maxValue = 100;
            lines = new List<LineChart>();
            linesAverage = new List<LineChart>();
            gridSize = 10;
            gridColor = Color.Green;
            colorAverageLine = Color.Gray;
            unitText = "";
            // A fixed seed gives the debug tick handler the same offset sequence on every run.
            ran = new Random(5);
            maxSample = 0;
            minSample = 0;
            autoScaling = false;
            zeroForce = false;
            autoMaxValue = false;
            unitFactor = Quasaren.Forms.NBase_GUI.Controls.FlowChart.Units.kilo1000;
            lstSign = new List<Point>();
            sFormatCenter = new StringFormat();


            // InitializeComponent must run first because it creates the components container that
            // owns timerRefresh.
            InitializeComponent();
            // One line always exists after construction, because ChartColor, SamplesCount and
            // OnPaint read Lines[0] or lines[0] directly.
            Lines.Add(new LineChart());
            sFormatCenter.Alignment = StringAlignment.Center;
            this.DoubleBuffered = true;
            // Sizes each queue from the current width: with the designer size of 287 pixels and
            // gridSize 10, this gives 287 / 10 + 1 = 29 samples.
            this.OnResize(new EventArgs());
            this.Clear();
        }

        /// <summary>
        /// Enable Average Line state.
        /// </summary>
        private bool enableAverageLine;
        /// <summary>
        /// Debug refresh timer.
        /// </summary>
        private System.Windows.Forms.Timer timerRefresh;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lock for smple working.
        /// </summary>
        private object lockSmples;
        /// <summary>
        /// Min value from yAxis in chart.
        /// </summary>
        private int minValue = 0;
        /// <summary>
        /// Max value from yAxis in chart.
        /// </summary>
        private int maxValue = 100;

        /// <summary>
        /// Array of lines.
        /// </summary>
        private List<LineChart> lines;

        /// <summary>
        /// Array of average lines.
        /// </summary>
        private List<LineChart> linesAverage;

        /// <summary>
        /// Axis lines size in pixels.
        /// </summary>
        private int gridSize;
        /// <summary>
        /// Grid lines color.
        /// </summary>
        private Color gridColor;
        /// <summary>
        /// Average line color.
        /// </summary>
        private Color colorAverageLine;
        /// <summary>
        /// Text with units value.
        /// </summary>
        private string unitText;
        /// <summary>
        /// Random generator. Debug only.
        /// </summary>
        private Random ran;
        /// <summary>
        /// To detect max Sample value.
        /// </summary>
        private int maxSample;
        /// <summary>
        /// To detect min Sample value.
        /// </summary>
        private int minSample;
        /// <summary>
        /// Detect Autoscaling feature state.
        /// </summary>
        private bool autoScaling;
        /// <summary>
        /// Detect zero force feature state.
        /// </summary>
        private bool zeroForce;
        /// <summary>
        /// Detect auto max value feature state.
        /// </summary>
        private bool autoMaxValue;
        /// <summary>
        /// Value factor for  View in flowchart.
        /// </summary>
        private Units unitFactor;
        /// <summary>
        /// Data for signs in flowchart.
        /// </summary>
        private List<Point> lstSign;
        /// <summary>
        /// Format string for view flowchart.
        /// </summary>
        private StringFormat sFormatCenter;

        /// <summary>
        /// Bring array of lines to NULL.
        /// </summary>
        public void Clear()
        {
            lock (lockSmples)
            {
                foreach (LineChart l in Lines)
                {
                    // Dequeuing and enqueuing once per item keeps the queue length unchanged while
                    // every entry becomes a default Sample with value 0.
                    for (int i = 0; i < l.samples.Count; i++)
                    {
                        l.samples.Dequeue();
                        l.samples.Enqueue(new Sample());
                    }
                    l.UpdateArray();
                }

                if (EnableAverageLine)
                {
                    foreach (LineChart l in linesAverage)
                    {
                        for (int i = 0; i < l.samples.Count; i++)
                        {
                            l.samples.Dequeue();
                            l.samples.Enqueue(new Sample());
                        }
                        l.UpdateArray();
                    }
                }
            }
        }

        /// <summary>
        /// Add new sample depend on choosed line.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <returns>If return NZERO then have a mistake.</returns>
        public int AddSample(int value)
        {
            return AddSample(value, null);
        }

        /// <summary>
        /// Add new sample depend on choosed line.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="info">Some information.</param>
        /// <returns>If return NZERO then have a mistake.</returns>
        public int AddSample(int value, string info)
        {
            return AddSample(value, info, !string.IsNullOrEmpty(info));
        }

        /// <summary>
        /// Add new sample depend on choosed line.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="info">Some information.</param>
        /// <param name="segment">Add segment?.</param>
        /// <returns>If return NZERO then have a mistake.</returns>
        public int AddSample(int value, string info, bool segment)
        {
            return AddSample(value, info, segment, 0);
        }

        /// <summary>
        /// Add new sample depend on choosed line.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="info">Some information.</param>
        /// <param name="segment">Add segment?.</param>
        /// <param name="chartIndex">Chart index for add sample value.</param>
        /// <returns>If return NZERO then have a mistake.</returns>
        public int AddSample(int value, string info, bool segment, int chartIndex)
        {
            int ret = 0;
            lock (lockSmples)
            {
                // A chartIndex past the end is ignored, and the call still returns 0.
                if (chartIndex >= lines.Count)
                    return 0;

                // AutoMaxValue only raises the stored maximum and never lowers it. The MaxValue
                // setter ignores the new value while AutoScaling is on.
                if (value > MaxValue && AutoMaxValue)
                    MaxValue = value;

                // Dropping the oldest sample before adding the new one keeps the length fixed, so
                // the chart scrolls left by one column per sample.
                lines[chartIndex].samples.Dequeue();
                lines[chartIndex].samples.Enqueue(new Sample(value, info, segment));
                // OnPaint and the averaging read the sampleArray snapshot, not the queue, so the
                // snapshot must be refreshed after every change.
                lines[chartIndex].UpdateArray();

                if (EnableAverageLine)
                { 
                    // Requires one average line per line, which OnEnableAverageLineChanged keeps.
                    // The value is the mean of the last 5 non-zero samples, truncated to int. For
                    // example, 10, 0, 20, 30, 0 gives (10 + 20 + 30) / 3 = 20.
                    linesAverage[chartIndex].samples.Dequeue();
                    linesAverage[chartIndex].samples.Enqueue(
                        new Sample((int)lines[chartIndex].GetAverageLastItems(5), info, false));
                    linesAverage[chartIndex].UpdateArray();
                }



                // The range is recomputed over every line's full snapshot, with average lines
                // excluded. The sentinels are replaced by the first sample that is compared.
                if (autoScaling)
                {
                    maxSample = int.MinValue;
                    minSample = int.MaxValue;

                    foreach (LineChart l in Lines)
                    {

                        for (int i = 0; i < l.sampleArray.Length; i++)
                        {
                            if (l.sampleArray[i].val > maxSample)
                            {
                                maxSample = l.sampleArray[i].val;
                            }
                            if (l.sampleArray[i].val < minSample)
                            {
                                minSample = l.sampleArray[i].val;
                            }
                        }
                    }
                }

            }
            Invalidate();
            return ret;
        }



        /// <summary>
        /// Debug function. do Not use in release version.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        double angle = 0;
        int rand = 0;
        int cntTick = 0;
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // A sine that moves by a quarter of pi per tick repeats every 8 ticks, with values
            // from 0 to 100. The random offset (-30 to 29) changes once per period.
            int amplutude = 100;
            int val = (int)((Math.Sin(angle) * (amplutude / 2.0) + amplutude / 2.0)) + rand;
            angle += Math.PI / 4.0;
            if (cntTick % 8 == 0)
                rand = ran.Next(-30, 30);
            cntTick++;
            AddSample(val);
        }
        /// <summary>
        /// Do when control change width or height.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A zero width would give a count of 1, which SetItemsCount ignores in any case.
            if (this.Width > 0)
                OnSamplesChanged();
        }

        /// <summary>
        /// Whan change count of sample we have to set new array size.
        /// </summary>
        protected virtual void OnSamplesChanged()
        {
            lock (lockSmples)
            {
                foreach (LineChart l in Lines)
                {
                    // One sample per grid column plus one for the right edge. Sample i is drawn at
                    // x = i * gridSize. GridSize must be positive, or this division throws.
                    int count = this.Width / gridSize + 1;
                    l.SetItemsCount(count);
                }
                // The order matters: average lines must first exist in matching number, because
                // SynchronizeAvarageLines indexes linesAverage by line index.
                OnEnableAverageLineChanged();
                SynchronizeAvarageLines();
            }
        }

        /// <summary>
        /// Enable Average Line.
        /// </summary>
        public bool EnableAverageLine
        {
            get { return enableAverageLine; }
            set
            {
                enableAverageLine = value;
                lock (lockSmples)
                {
                    OnEnableAverageLineChanged();
                    SynchronizeAvarageLines();
                }
            }
        }

        /// <summary>
        /// Create or remove average lines to match the lines.
        /// </summary>
        protected void OnEnableAverageLineChanged()
        {
            // The lock is re-entrant on the same thread, so this is also valid when called from
            // OnSamplesChanged while that method holds the lock.
            lock (lockSmples)
            {
                if (EnableAverageLine)
                {
                    // With no lines, any existing average lines are left as they are. Otherwise
                    // average lines are added with ColorAverageLine, or removed from the end,
                    // until the counts are equal.
                    if (lines.Count > 0)
                        while (linesAverage.Count != lines.Count)
                        {
                            if (linesAverage.Count < lines.Count)
                                linesAverage.Add(new LineChart(ColorAverageLine));
                            else
                                linesAverage.Remove(linesAverage.Last());
                        }
                }
                else
                {
                    linesAverage.Clear();
                }
            }
        }
        /// <summary>
        /// Color of average line.
        /// </summary>
        public Color ColorAverageLine
        {
            get { return colorAverageLine; }
            set
            {
                colorAverageLine = value;
				foreach ( LineChart l in linesAverage )
					l.ForeColor = value;
            }
        }
        /// <summary>
        /// Detect auto max value feature state.
        /// </summary>
        public bool AutoMaxValue
        {
            get { return autoMaxValue; }
            set
            {
                autoMaxValue = value;
            }
        }
        /// <summary>
        /// Value factor for  view in flowchart.
        /// </summary>
        public Units UnitFactor
        {
            get { return unitFactor; }
            set
            {
                unitFactor = value;
            }
        }
        /// <summary>
        /// Enable ZeroForce feature.
        /// </summary>
        public bool ZeroForce
        {
            get { return zeroForce; }
            set
            {
                zeroForce = value;
            }
        }
        /// <summary>
        /// Enable Autoscaling feature.
        /// </summary>
        public bool AutoScaling
        {
            get { return autoScaling; }
            set
            {
                autoScaling = value;
            }
        }
        /// <summary>
        /// Min value for YAxis on flowchart.
        /// </summary>
        public int MinValue
        {
            get
            {
                // ZeroForce takes precedence over AutoScaling. The auto-scaled minimum only
                // changes inside AddSample.
                if (zeroForce) return 0;
                if (autoScaling) return minSample;
                return minValue;
            }
            set
            {


                // Manual limits are ignored while either automatic mode decides the axis.
                if (autoScaling || zeroForce)
                    return;

                // Compared with the stored maxValue, not the MaxValue getter, so an auto-scaled
                // maximum does not affect this check.
                if (value >= maxValue)
                    return;

                minValue = value;
            }
        }
        /// <summary>
        /// Max value for YAxis on flowchart.
        /// </summary>
        public int MaxValue
        {
            get
            {
                if (autoScaling) return maxSample;
                return maxValue;
            }
            set
            {
                if (autoScaling)
                    return;

                // Compared with the stored minValue, so under ZeroForce a value at or below that
                // field is rejected even though the displayed minimum is 0.
                if (value <= minValue)
                    return;

                maxValue = value;
            }
        }
        /// <summary>
        /// Grid dim in pixels inside control.
        /// </summary>
        public int GridSize
        {
            get { return gridSize; }
            set { gridSize = value; }
        }
        /// <summary>
        /// Grid lines color.
        /// </summary>
        public Color GridColor
        {
            get { return gridColor; }
            set
            {
                gridColor = value;
                // Also re-sizes the sample queues, which applies a changed GridSize at once
                // instead of waiting for the next resize.
                OnSamplesChanged();
            }
        }

        /// <summary>
        /// Line color with index 0.
        /// </summary>
        public Color ChartColor
        {
            get { return Lines[0].ForeColor; }
            set { Lines[0].ForeColor = value; }
        }

        /// <summary>
        /// Get diff from MinValue and MaxValue.
        /// </summary>
        public int Amplitude
        {
            get
            {
                int ret = MaxValue - MinValue;
                // Keeps OnPaint from dividing by zero when the minimum and maximum are equal, for
                // example when every auto-scaled sample is 50.
                if (ret == 0) ret = 1;
                return ret;
            }
        }
        /// <summary>
        /// Get samples Count.
        /// </summary>
        public int SamplesCount
        {
            get
            {
                lock (lockSmples)
                {
                    return Lines[0].samples.Count;
                }
            }
        }
        /// <summary>
        /// Unit from YAxis. Diplay only.
        /// </summary>
        public string UnitText
        {
            get { return unitText; }
            set { unitText = value; }
        }

        /// <summary>
        /// Index of choosed sample on flowchart.
        /// </summary>
        int sampleIndex = -1;

        [Serializable]
        internal struct Sample
        {
            public int val;
            public bool sign;
            public string info;
        
            public Sample(int val, string info = "", bool sign = false)
            {
                this.val = val;
                this.info = info;
                this.sign = sign;
            }
            public bool HaveInfo
            {
                get
                {
                    // Null and empty info count the same, so default samples never show an info
                    // box.
                    if (string.IsNullOrEmpty(info))
                        return false;
                    return true;
                }
            }

        }

        /// <summary>
        /// Flowchart line.
        /// </summary>
        [Serializable]
        public class LineChart
        {
            internal Sample[] sampleArray;
            internal Queue<Sample> samples = new Queue<Sample>(2);
            internal Point[] pts = new Point[2];
            private Color foreColor = Color.Orange;

            /// <summary>
            /// Main constructor.
            /// </summary>
            public LineChart()
            {

            }
            /// <summary>
            /// Main constructor.
            /// </summary>
            /// <param name="color"></param>
            public LineChart(Color color)
            {
                this.foreColor = color;
            }

            /// <summary>
            /// Line color.
            /// </summary>
            public Color ForeColor
            {
                get { return foreColor; }
                set { foreColor = value; }
            }
            /// <summary>
            /// Get average from last Items.
            /// </summary>
            /// <param name="countLastItems">count items from end of samlpe array.</param>
            /// <returns>Return average.</returns>
            public double GetAverageLastItems(int countLastItems)
            {
                int cnt = 0;
                int sum = 0;
                int sumCnt = 0;
                if (sampleArray != null)
                {
                    for (int i = sampleArray.Length - 1; i >= 0; i--, cnt++)
                    {
                        if (cnt >= countLastItems)
                            break;
                        // Zero samples are skipped, so the zero padding from Clear and
                        // SetItemsCount does not pull the average down. Real zero readings are
                        // skipped too.
                        if (sampleArray[i].val != 0)
                        {
                            sum += sampleArray[i].val;
                            sumCnt++;
                        }
                    }
                    if (sumCnt > 0)
                        return (double)sum / (double)sumCnt;
                }
                return 0;
            }

            /// <summary>
            /// Fix our pts count to especified count.
            /// </summary>
            /// <param name="count">Especified count.</param>
            public void SetItemsCount(int count)
            {
                int c = count;

                // Fewer than two samples are refused because DrawLines needs at least two points.
                if ((c == samples.Count) ||
                    (c < 2))
                    return;

                if (c > samples.Count)
                {
                    // Growing adds zeros at the tail, then rotates the old snapshot past them.
                    // This leaves the zeros at the oldest end, so the newest samples stay at the
                    // right edge. For example, [a,b,c] grown to 5 becomes [0,0,a,b,c].
                    int cnt = c - samples.Count;
                    while (cnt-- > 0)
                        samples.Enqueue(new Sample());


                    if (sampleArray != null)
                        for (int i = 0; i < sampleArray.Length; i++)
                        {
                            samples.Enqueue(sampleArray[i]);
                            samples.Dequeue();
                        }
                }
                else
                {
                    // Shrinking drops the oldest samples and keeps the newest.
                    int cnt = samples.Count - c;
                    while (cnt-- > 0)
                        samples.Dequeue();
                }

                sampleArray = samples.ToArray();
                // pts is reallocated so that OnPaint can index it with the same positions as
                // sampleArray.
                pts = new Point[samples.Count];
            }

            /// <summary>
            /// Update our internal array.
            /// </summary>
            internal void UpdateArray()
            {
                sampleArray = samples.ToArray();
            }
        }

        /// <summary>
        /// List of lines.
        /// </summary>
        [Browsable(false)]
        public List<LineChart> Lines
        {
            get { return lines; }
            // A replacement list is not sized or matched with average lines until the next
            // OnSamplesChanged. It must hold at least one line.
            set { lines = value; }
        }

        /// <summary>
        /// Convert value to string with factor.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        protected string MakeDynamicStringValue(int val)
        {
            int fact = (int)this.unitFactor;
            StringBuilder sb = new StringBuilder();
            if (fact > 0) {
                double dd = (double)val / fact;
                // Below one unit of the factor the raw value is shown, and negative values always
                // take this branch. With kilo1000, 999 gives "999 [" and 1500 gives "1.5 [k".
                if (dd < 1) {
                    sb.Append($"{val} [");
                }
                else if (dd < fact) {
                    sb.Append($"{dd:0.##} [{"k"}");
                }
                else if (dd < fact * fact) {
                    // For example, 2500000 with kilo1000 gives a dd of 2500, which is at least
                    // 1000, so the result is 2500000 / 1000000 = "2.5 [m".
                    sb.Append($"{(double)val / (fact * fact):0.##} [{"m"}");
                }
                else if (dd < fact * fact * fact) {
                    sb.Append($"{(double)val / (fact * fact * fact):0.##} [{"g"}");
                }
            } else {
                sb.Append($"{val} [");
            }
            // Only the prefix is uppercased (K, M, G), because UnitText is appended after this
            // step and keeps its case.
            if (this.unitFactor == Units.kilo1024)
                sb = new StringBuilder(sb.ToString().ToUpper());
            
            sb.Append(UnitText + "]");
            return sb.ToString();
        }

        /// <summary>
        /// Fix all average lines to actual count.
        /// </summary>
        protected void SynchronizeAvarageLines()
        {
            // Gives each average line the same length as its line, so both scroll in step.
            if (EnableAverageLine)
                for (int i = 0; i < lines.Count; i++)
                    linesAverage[i].SetItemsCount(lines[i].samples.Count);
        }

        /// <summary>
        /// Do when mouse over on this control area.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (ClientRectangle.Contains(e.Location))
            {
                // Maps the cursor to the grid column on its left: X = 57 with gridSize 10 gives
                // sample 5, which is drawn at x = 50.
                sampleIndex = e.X / gridSize;
            }
            else
                sampleIndex = -1;
            Invalidate();
        }

        /// <summary>
        /// Do when mouse leave from this control area.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            sampleIndex = -1;
            Invalidate();
        }


        /// <summary>
        /// Do when need redraw this control.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            lock (lockSmples)
            {
                // The whole paint runs under the sample lock, so snapshots and pts are not
                // replaced partway through drawing.
                base.OnPaint(e);
                lstSign.Clear();
                using (Pen pGrid = new Pen(this.gridColor))
                {
                    // Horizontal grid lines start from the bottom, so the grid is anchored to the
                    // bottom edge at any height.
                    for (int yy = this.Height; yy > -1; yy -= gridSize)
                    {
                        e.Graphics.DrawLine(pGrid, new Point(0, yy), new Point(this.Width, yy));
                    }
                    for (int xx = 0; xx < this.Width; xx += gridSize)
                    {
                        e.Graphics.DrawLine(pGrid, new Point(xx, 0), new Point(xx, this.Height));
                    }
                    // The zero line is drawn only when the range reaches zero or below. With a
                    // minimum of -50, a maximum of 50 and a height of 100, y0 = 100 - 50 * 100 /
                    // 100 = 50.
                    if (this.MinValue < 1)
                        using (Pen pZero = new Pen(Color.Silver, 2))
                        {
                            int y0 = this.Height - (-this.MinValue * this.Height / this.Amplitude);
                            e.Graphics.DrawLine(pZero, new Point(0, y0), new Point(this.Width, y0));
                        }


                }
                List<LineChart> alllines = new List<LineChart>();
                // Average lines are drawn first so that the real lines paint over them. The hover
                // labels also alternate sides in this order.
                alllines.AddRange(linesAverage);
                alllines.AddRange(lines);
                foreach (LineChart l in alllines)
                {
                    int j = 0;
                    if (l.sampleArray != null)
                    {
                        for (int i = 0; i < l.sampleArray.Length; i++)
                        {
                            l.pts[j].X = j * gridSize;
                            // Maps the value range onto the full height. With value 75, minimum 0,
                            // amplitude 100 and height 98, y = 98 - 73 = 25. Only the top edge is
                            // clamped.
                            l.pts[j].Y = this.Height - (int)(((double)(l.sampleArray[i].val - this.MinValue) * (double)this.Height) / this.Amplitude);
                            if (l.pts[j].Y < 0)
                                l.pts[j].Y = 0;
                            // lstSign collects the markers of every line in this paint, and it is
                            // cleared only once at the start.
                            if (l.sampleArray[i].sign)
                                lstSign.Add(l.pts[j]);
                            j++;
                        }
                    }
                    
                    using (Pen pLines = new Pen(l.ForeColor, 2))
                    using (Pen pSign = new Pen(Color.Red))
                    using (Pen pSignSelect = new Pen(Color.Red, 2))
                    {
                            if (l.pts.Length > 1)
                                e.Graphics.DrawLines(pLines, l.pts);

                        
                        pSign.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        // Converts the hover index back to a pixel X, so the marker in the hovered
                        // column is drawn thicker. An index of -1 never matches.
                        int index = sampleIndex * gridSize;
                        foreach (Point p in lstSign)
                        {
                            Pen sign = pSign;
                            if (index == p.X)
                                sign = pSignSelect;

                            e.Graphics.DrawLine(sign, new Point(p.X, 0), new Point(p.X, this.Height));
                        }
                    }
                }

                using (Brush brText = new SolidBrush(CalsavexPalette.BasePalette.TextLight))
                using (Brush brBG = new SolidBrush(Color.FromArgb(150, Color.Black)))
                { 
                    Point pt = this.PointToClient(Cursor.Position);
                    // Readouts are drawn only when the cursor lies inside the area being
                    // repainted.
                    if (e.ClipRectangle.Contains(pt))
                    {
                        int index = sampleIndex;

                        bool changeplace = false;
                        if (index >= 0)
                            foreach (LineChart l in alllines)
                                if ((index >= 0) &&
                                    (index < l.samples.Count))
                                {
                                    using (Pen pLstPoint = new Pen(l.ForeColor, 2))
                                    {
                                        Point ptPoint;
                                        // Shifting by (-2, -2) centres the 4x4 circle on the
                                        // sample point.
                                        ptPoint = Point.Add(l.pts[index], new Size(-2, -2));
                                        string str = MakeDynamicStringValue(l.sampleArray[index].val);
                                        Size szCurline = TextRenderer.MeasureText(str, this.Font);
                                        Rectangle rPoint = new Rectangle(ptPoint, new Size(4, 4));
                                        RectangleF rCurline = new RectangleF(PointF.Add(
                                            new PointF((float)ptPoint.X, (float)ptPoint.Y), new SizeF(6, 6)),
                                            new SizeF(szCurline.Width, szCurline.Height));

                                        // Successive lines put their value labels on alternate
                                        // sides of the point, so labels for nearby lines do not
                                        // stack.
                                        if (changeplace)
                                            rCurline.Offset(-rCurline.Width - 4, 0);
                                        rCurline.Inflate(2, 2);

                                        e.Graphics.DrawEllipse(pLstPoint, rPoint);
                                        e.Graphics.FillRectangle(brBG, rCurline);
                                        e.Graphics.DrawString(str, Font, brText, rCurline, sFormatCenter);
                                        changeplace = !changeplace;

                                        if (l.sampleArray[index].HaveInfo)
                                        {
                                            str = l.sampleArray[index].info;
                                            szCurline = TextRenderer.MeasureText(str, this.Font);
                                            // The info box sits to the left of and above the
                                            // cursor, or to its right when it would start within 2
                                            // pixels of the left edge.
                                            if (pt.X - szCurline.Width < 2)
                                                ptPoint = new Point(pt.X + 2, pt.Y - szCurline.Height);
                                            else
                                                ptPoint = new Point(pt.X - szCurline.Width, pt.Y - szCurline.Height);
                                                // Runs for both placements.
                                                rCurline = new RectangleF(new PointF((float)ptPoint.X, (float)ptPoint.Y), new SizeF(szCurline.Width, szCurline.Height));
                                            rCurline.Inflate(2, 2);
                                            e.Graphics.FillRectangle(brBG, rCurline);
                                            e.Graphics.DrawString(str, Font, brText, rCurline, sFormatCenter);
                                        }

                                    }
                                }
                    }


                    // The maximum label goes at the top left and the minimum label 15 pixels above
                    // the bottom.
                    string line1 = MakeDynamicStringValue(this.MaxValue);
                    Size sz1 = TextRenderer.MeasureText(line1, this.Font);
                    e.Graphics.FillRectangle(brBG, new Rectangle(new Point(5, 5), sz1));
                    e.Graphics.DrawString(line1, this.Font, brText, 5, 5);

                    line1 = MakeDynamicStringValue(this.MinValue);
                    sz1 = TextRenderer.MeasureText(line1, this.Font);
                    e.Graphics.FillRectangle(brBG, new Rectangle(new Point(5, this.Height - 15), sz1));
                    e.Graphics.DrawString(line1, this.Font, brText, 5, this.Height - 15);
                    if (lines[0].sampleArray != null)
                    { 
                        line1 = MakeDynamicStringValue(lines[0].sampleArray.Last().val);
                        if (EnableAverageLine)
                        {
                            if (linesAverage[0].sampleArray != null)
                                line1 += "\r\n~" + MakeDynamicStringValue(linesAverage[0].sampleArray.Last().val);
                        }
                    }
                    sz1 = TextRenderer.MeasureText(line1, this.Font);
                    // Anchored to the bottom-right corner with a 5-pixel margin, so the box grows
                    // leftwards and upwards with the text.
                    RectangleF rLastSample = new RectangleF(this.Width - (sz1.Width + 5), this.Height - (sz1.Height + 5), sz1.Width, sz1.Height);
                    rLastSample.Inflate(2, 2);
                    e.Graphics.FillRectangle(brBG, rLastSample);
                    e.Graphics.DrawString(line1, this.Font, brText, rLastSample, sFormatCenter);
                }
            }
        }
        /// <summary>
        /// Dispose base resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 500;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // FlowChart
            // 
            this.BackColor = System.Drawing.SystemColors.Desktop;
            this.Name = "FlowChart";
            this.Size = new System.Drawing.Size(287, 98);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Enum for used value factor in chart.
        /// </summary>
        public enum Units
        {
            /// <summary>
            /// Show value in this format .** + UnitText if our value less then 1000.
            /// </summary>
            Normal = 0,
            None = Normal,
            /// <summary>
            /// Show value in this format .**k or .**m or .**g and UnitText suffix.
            /// </summary>
            kilo1000 = 1000,
            Kilo = kilo1000,
            /// <summary>
            /// Show value in this format .**k or .**m or .**g and UnitText suffix.
            /// </summary>
            kilo1024 = 1024
        }

    }
}
