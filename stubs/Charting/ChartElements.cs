// Remplaçant simple (stubs/) des éléments de System.Windows.Forms.DataVisualization.Charting, dont la
// copie de Mono est un squelette : zones, axes, séries, points et énumérations utilisés par WelmeNo.
// Ce ne sont que des conteneurs de valeurs ; Chart les dessine.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartHatchStyle { Cross }

    public enum ChartColorPalette { Fire }

    public enum DateTimeIntervalType { Minutes }

    public enum SeriesChartType { Line, StepLine, Point }

    public enum ChartValueType { DateTime }

    public class BorderSkin
    {
        public Color BorderColor { get; set; }
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public string Format { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class Axis
    {
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        /** NaN : la borne est prise sur les données. */
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public bool IsStartedFromZero { get; set; } = true;
        public Color InterlacedColor { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public string AlignWithChartArea { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /** x est une date (convertie en date OLE) ou un nombre. */
        public int AddXY(object xValue, params object[] yValue)
        {
            double x = xValue is DateTime date ? date.ToOADate() : Convert.ToDouble(xValue);
            double[] y = new double[yValue.Length];
            for (int i = 0; i < y.Length; i++)
            {
                y[i] = Convert.ToDouble(yValue[i]);
            }
            Add(new DataPoint { XValue = x, YValues = y });
            return Count - 1;
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;
        public Color MarkerColor { get; set; }
        public ChartValueType XValueType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }
}
